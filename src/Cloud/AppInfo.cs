/*
 * Gathers device and app facts into a dictionary of named string fields, such as make, model,
 * display class, memory and operating system. The display class comes from the screen's diagonal
 * in inches, worked out by CalculateFormFactor from pixel size and dpi. On iPhone players it also
 * reads advertising and vendor identifiers by reflection from a UnityEngine.iPhone type. If that
 * type or a property is missing, it writes an error entry rather than stopping.
 */
using UnityEngine.Advertisements;
using UnityEngine.Cloud;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Cryptography;

namespace UnityEngine.Cloud
{
    internal interface ISystemInfoProvider
    {
        Dictionary<string, string> Provide();
    }

    enum FormFactor
    {
        Tablet,
        Phone,
    }

    internal class SystemInfoProvider : ISystemInfoProvider
    {
        /// <summary>
        /// Diagonal in inches at or above which a screen counts as a tablet.
        /// </summary>
        const int kMinTabletScreenInches = 6;
        /// <summary>
        /// Looked up once by name in the engine assembly; it is null when the engine has no such
        /// type.
        /// </summary>
        static readonly Type s_IPhoneClass = typeof(Application).Assembly.GetType("UnityEngine.iPhone");

        public Dictionary<string, string> Provide()
        {
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                {"make", Application.platform.ToString()},
                {"model", SystemInfo.deviceModel},
                {"display_class", CalculateFormFactor(0).ToString()},
                {"device_unique_id", SystemInfo.deviceUniqueIdentifier},
                {"processor_type", SystemInfo.processorType},
                {"unity_engine", Application.unityVersion},
                {"memory_megabytes", SystemInfo.systemMemorySize.ToString()},
                {"operating_system", SystemInfo.operatingSystem}
            };

            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                if (s_IPhoneClass != null)
                {
                    GetIPhoneProperty(data, "as_advertising_id", "advertisingIdentifier");
                    GetIPhoneProperty(data, "as_advertising_tracking_enabled", "advertisingTrackingEnabled");
                    GetIPhoneProperty(data, "vendor_id", "vendorIdentifier");
                }
                else
                {
                    // The missing type is recorded as data, so the other fields are still
                    // returned.
                    data["iphone_reflection_error"] = "iphone_class_not_found";
                }
            }

            return data;
        }

        /// <summary>
        /// Copies one static property as text under the given key. If the property is missing it
        /// writes the shared error key instead, so when several are missing only the last name
        /// stays.
        /// </summary>
        static void GetIPhoneProperty(Dictionary<string, string> result, string key, string propName)
        {
            var nfo = s_IPhoneClass.GetProperty(propName);
            if (nfo == null)
            {
                result["iphone_reflection_error"] = propName + "_not_found";
            }
            else
            {
                result[key] = nfo.GetValue(s_IPhoneClass, null).ToString();
            }
        }

        /// <summary>
        /// A dpi of 0 means use Screen.dpi, and if that is not positive the result is Phone.
        /// Example: 1080x1920 pixels at 400 dpi gives 2.7 by 4.8 inches, a diagonal near 5.5, so
        /// Phone; at 200 dpi the diagonal is near 11, so Tablet.
        /// </summary>
        public static FormFactor CalculateFormFactor(float dpi)
        {
            FormFactor displayClass = FormFactor.Phone;

            if (dpi == 0)
            {
                dpi = Screen.dpi;
            }

            if (dpi > 0)
            {
                float heightInches = (Screen.height / dpi);
                float widthInches = (Screen.width / dpi);
                float sizeInches = Mathf.Sqrt(Mathf.Pow(widthInches, 2) + Mathf.Pow(heightInches, 2));

                displayClass = sizeInches >= kMinTabletScreenInches ? FormFactor.Tablet : FormFactor.Phone;
            }
            return displayClass;         
        }
    } 
}
