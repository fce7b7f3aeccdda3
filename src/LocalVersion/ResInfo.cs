using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace LocalVersion
{
    /// <summary>
    /// One file of a version group: its path in the group and its content hash.
    /// </summary>
    public class ResInfo
    {
        public string FileName;
        public string hash;

        /// <summary>
        /// The suffix a patched file carries after its name.
        /// </summary>
        public string ChangeFileHash(string hash)
        {
            return string.IsNullOrEmpty(hash) ? string.Empty : "." + hash;
        }

        /// <summary>
        /// Reads the cached copy of a "common" group file and hands its bytes and name on.
        /// </summary>
        public void BeginLoadBytes(Action<byte[], string> onLoad)
        {
            string path = Application.persistentDataPath + "/vercache/" + platform.platformString + "/common/" + FileName;
            onLoad(File.ReadAllBytes(path), FileName);
        }
    }

    public class ResGroup
    {
        public Dictionary<string, ResInfo> listfiles = new Dictionary<string, ResInfo>();
    }

    /// <summary>
    /// The version list: groups of files keyed by group name.
    /// </summary>
    public class VerInfo
    {
        public Dictionary<string, ResGroup> groups = new Dictionary<string, ResGroup>();

        /// <summary>
        /// Files under a "group/folder" path, e.g. "common/config".
        /// </summary>
        public List<ResInfo> GetResInfoList(string path)
        {
            int slash = path.IndexOf('/');
            string folder = path.Substring(slash + 1) + "/";
            List<ResInfo> list = new List<ResInfo>();
            foreach (ResInfo info in groups[path.Substring(0, slash)].listfiles.Values)
            {
                if (info.FileName.StartsWith(folder))
                    list.Add(info);
            }
            return list;
        }
    }
}
