/*
 * Holds compile-time version constants for the Play Games plugin: the current version as a string,
 * key and integer, earlier version keys, and the minimum Google Play services version code and
 * version constraint.
 */
using UnityEngine;

namespace GooglePlayGames
{
    public class PluginVersion {
        public const string VersionKeyCPP = "00911";
        
        public const string VersionKeyU5 = "00915";

        public const string VersionKey27Patch = "00927a";
        
        public const string VersionKeyJarResolver = "00928";
        
        public const string VersionKeyNativeCRM = "00930";
        
        public const int VersionInt = 2354;
        
        public const string VersionString = "0.9.32";
        
        public const string VersionKey = "00932";

        public const int MinGmsCoreVersionCode = 8487000;

        public const string PlayServicesVersionConstraint = "8.4+";
    }
}
