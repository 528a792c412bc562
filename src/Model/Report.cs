/*
 * Serializable holder pairing a name, group, file path and raw file bytes under a GUID.
 */
using System;

namespace ElbeRel.Model
{
    [Serializable]
    public class Report
    {
        public Guid id;
        public string name;
        public Group @group;
        public string filepath;
        public Byte[] file;
        public Report()
        {
            // Each constructed instance draws a fresh GUID as its id.
            id = Guid.NewGuid();
        }

    }
}
