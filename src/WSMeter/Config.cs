/*
 * Settings stored as config.xml in the current directory through XmlSerializer; the public fields
 * hold defaults that apply when no file exists or when it cannot be read.
 */
using System;
using System.Xml.Serialization;

namespace WSMeter
{
    [Serializable]
    public class Config
    {
        public string CSVDir = @"C:\CSV\";

        public string User1 = "Art.nr";
        public string User2 = "Customer";
        public string User3 = "Packing station";

        public bool AutoSave = false;

        public string DeviceIP = "192.168.0.198";
        public string SerialPort = "COM1";

        public int RemotePort = 5554;
        public int LocalPort = 5554;

        public string Hash = "e10154685bb47fbb19d676187456313c";

        public void Save()
        {
            XMLFile.XMLFile.SaveXML(this, "config.xml");
        }

        public static Config Load()
        {
            Config Ret;
            // Any load failure falls back to a fresh Config, so a damaged file yields defaults,
            // and Load itself never writes the file; only Save does.
            if (System.IO.File.Exists("config.xml"))
            {
                try
                {
                    Ret = XMLFile.XMLFile.LoadXML<Config>("config.xml");
                }
                catch (Exception)
                {
                    Ret = new Config();
                }
            }
            else return new Config();
            return Ret;
        }
    }
}
