using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
namespace VarekartotekApplication
{
    public class Model
    {
        private static Varekatalog varekatalog = null;

        public static Varekatalog GetVarekatalog()
        {
            return varekatalog;
        }

        public static void CreateDatabaseVarekatalog()
        {
            varekatalog = new VarekatalogImplDb();
        }

        public static void CreateEmptySerializableVarekatalog()
        {
            varekatalog = new VarekatalogImplSer();
        }

        public static void LoadSerializableVarekatalog(string filnavn)
        {
            FileStream stream = new FileStream(filnavn, FileMode.Open);
            BinaryFormatter bf = new BinaryFormatter();
            varekatalog =(Varekatalog) bf.Deserialize(stream);
            stream.Close();
        }

        public static void SaveSerializableVarekatalog(String filnavn)
        {
            FileStream stream = new FileStream(filnavn, FileMode.Create);
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(stream, varekatalog);
            stream.Close();
        }
}
}
