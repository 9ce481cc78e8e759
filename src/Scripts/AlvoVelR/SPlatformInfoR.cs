/*
 * Maps the current target to one of the platform names "Windows", "Android", "iOS" or "WebGL". In
 * the editor it reads the editor's active build target by reflection, so this runtime code needs
 * no compile-time reference to the UnityEditor assembly. In a player it switches on
 * Application.platform instead. BuildPlatformName and GetBuildPlatformName hold the same mapping,
 * so a change to one needs the same change to the other.
 */
using System;
using System.Diagnostics.Eventing.Reader;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using UnityEngine;

namespace AlvoVel
{
    public class SPlatformInfoR
    {
        /// <summary>
        /// Holds the last build target text found by reflection; it is only read back while the
        /// application is playing.
        /// </summary>
        private static string activeBuildTarget;
        public static string UnityEditor_EditorUserBuildSettings_activeBuildTarget
        {
            get
            {
                // In play mode the target is looked up once and then reused. Outside play mode
                // every read searches the assemblies again, so a target switched in the editor is
                // picked up.
                if (Application.isPlaying == true && string.IsNullOrEmpty(activeBuildTarget) == false)
                    return activeBuildTarget;

                // UnityEditor is only among the loaded assemblies when running inside the editor.
                var assemblies = AppDomain.CurrentDomain.GetAssemblies();
                foreach (var assembly in assemblies)
                {
                    if (assembly.GetName().Name == "UnityEditor")
                    {
                        var type = assembly.GetType("UnityEditor.EditorUserBuildSettings");
                        var propertyInfo = type.GetProperty("activeBuildTarget");
                        // Calls the static getter with no instance and turns the returned enum
                        // value into its name as text.
                        string ret = propertyInfo.GetGetMethod().Invoke(null, new object[] { }).ToString();
                        activeBuildTarget = ret;

                        return ret;
                    }
                }

                // Reached when no UnityEditor assembly is loaded, as in a built player; the cache
                // stays unset.
                return null;
            }
        }


        public static string BuildPlatformName
        {
            get
            {
                // Any target or platform not matched below keeps this "Windows" fallback.
                string buildPlatform = "Windows";
                if (Application.isEditor)
                {
                    // A null result matches no case below and so keeps "Windows".
                    var activeBuildTarget = UnityEditor_EditorUserBuildSettings_activeBuildTarget;
                    switch (activeBuildTarget)
                    {
                        case "Windows":
                        case "Windows64":
                            buildPlatform = "Windows";
                            break;

                        case "Android":
                            buildPlatform = "Android";
                            break;

                        case "iOS":
                        // Both the iOS and OSX targets resolve to the name "iOS".
                        case "OSX":
                            buildPlatform = "iOS";
                            break;

                        case "WebGL":
                            buildPlatform = "WebGL";
                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    // In player builds, WindowsPlayer, Android, IPhonePlayer and OSXPlayer are
                    // mapped; any other platform keeps "Windows".
                    switch (Application.platform)
                    {
                        case RuntimePlatform.WindowsPlayer:
                            buildPlatform = "Windows";
                            break;

                        case RuntimePlatform.Android:
                            buildPlatform = "Android";
                            break;

                        case RuntimePlatform.IPhonePlayer:
                            buildPlatform = "iOS";
                            break;

                        case RuntimePlatform.OSXPlayer:
                            buildPlatform = "iOS";
                            break;

                        default:
                            break;
                    }
                }
                return buildPlatform;
            }
        }

        /// <summary>
        /// Method form of BuildPlatformName with the identical mapping, for callers that want a
        /// method rather than a property.
        /// </summary>
        public static string GetBuildPlatformName()
        {
            string buildPlatform = "Windows";
            if (Application.isEditor)
            {
                var activeBuildTarget = UnityEditor_EditorUserBuildSettings_activeBuildTarget;
                switch (activeBuildTarget)
                {
                    case "Windows":
                    case "Windows64":
                        buildPlatform = "Windows";
                        break;

                    case "Android":
                        buildPlatform = "Android";
                        break;

                    case "iOS":
                    case "OSX":
                        buildPlatform = "iOS";
                        break;

                    case "WebGL":
                        buildPlatform = "WebGL";
                        break;

                    default:
                        break;
                }
            }
            else
            {
                switch (Application.platform)
                {
                    case RuntimePlatform.WindowsPlayer:
                        buildPlatform = "Windows";
                        break;

                    case RuntimePlatform.Android:
                        buildPlatform = "Android";
                        break;

                    case RuntimePlatform.IPhonePlayer:
                        buildPlatform = "iOS";
                        break;

                    case RuntimePlatform.OSXPlayer:
                        buildPlatform = "iOS";
                        break;

                    default:
                        break;
                }
            }
            return buildPlatform;
        }
    }
}
