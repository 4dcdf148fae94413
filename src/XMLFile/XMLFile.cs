/*
 * Writes objects to XML files and reads them back by type with XmlSerializer; Config uses this
 * pair for config.xml.
 */
using System.IO;
using System.Xml.Serialization;

namespace XMLFile
{
    static class XMLFile
    {
        //Serialize object into XML file, creating the directory if needed
        public static void SaveXML(this object O, string FileName)
        {
            XmlSerializer S = new XmlSerializer(O.GetType());
            string Dir = Path.GetDirectoryName(FileName);
            // A bare file name has an empty directory part and skips this step; otherwise missing
            // folders are created before writing.
            if (Dir.Length > 0 && !Directory.Exists(Dir))
            {
                Directory.CreateDirectory(Dir);
            }
            // StreamWriter replaces any existing file with the new content.
            using (StreamWriter W = new StreamWriter(FileName))
            {
                S.Serialize(W, O);
            }
        }

        //Deserialize object from XML file
        public static T LoadXML<T>(string FileName)
        {
            XmlSerializer S = new XmlSerializer(typeof(T));
            using (StreamReader R = new StreamReader(FileName))
            {
                R.ReadToEnd();
                R.BaseStream.Position = 0;
                return (T)S.Deserialize(R);
            }
        }
    }
}
