/*
 * Keeps one shared catalogue in a static field, which callers replace by creating a database
 * catalogue or an empty serializable one, or by loading one from a binary file, and then read
 * through GetVarekatalog. Saving writes the current catalogue with BinaryFormatter, and loading
 * reads it back through a binder that limits which types may be built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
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
            using FileStream stream = new FileStream(filnavn, FileMode.Open);
            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new VarekatalogBinder();
            // The field is assigned only after deserialization and the cast both succeed, so a
            // failed load keeps the previous catalogue.
            varekatalog =(Varekatalog) bf.Deserialize(stream);
            stream.Close();
        }

        public static void SaveSerializableVarekatalog(String filnavn)
        {
            using FileStream stream = new FileStream(filnavn, FileMode.Create);
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(stream, varekatalog);
            stream.Close();
        }

        // Reads back only the catalogue's own classes and the lists (with their arrays) that hold
        // them, so a file cannot make the formatter build any other type.
        private class VarekatalogBinder : SerializationBinder
        {
            private static readonly Type[] typer = { typeof(VarekatalogImplSer), typeof(VareImplSer),
                typeof(VarebevaegelseImplSer), typeof(List<Vare>), typeof(List<Varebevaegelse>),
                typeof(Vare), typeof(Varebevaegelse) };

            public override Type BindToType(string assemblyName, string typeName)
            {
                foreach (Type type in typer)
                {
                    // Types are matched by full name only, and assemblyName is ignored.
                    if (type.FullName == typeName) return type;
                }
                throw new SerializationException("Filen er ikke et varekatalog: " + typeName);
            }
        }
}
}
