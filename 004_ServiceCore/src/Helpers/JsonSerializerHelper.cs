using System.IO;
using System.Runtime.Serialization.Json;

namespace ServiceCore.Helpers
{
    /// <summary>
    /// Хелпер для сериализации и десериализации в формат Json.
    /// </summary>
    public static class JsonSerializerHelper
    {
        /// <summary> 
        /// Сериализация в Json. 
        /// </summary> 
        /// <param name="filename">Расположение файла.</param> 
        /// <param name="obj">Сериализуемый объект.</param> 
        public static void Serialize(string filename, object obj)
        {
            // The runtime type of obj, not the declared one, selects the data contract. A null obj
            // throws NullReferenceException here.
            var serializer = new DataContractJsonSerializer(obj.GetType());
            // FileMode.Create overwrites an existing file completely.
            using (Stream s = File.Open(filename, FileMode.Create))
            {
                using (var writer = JsonReaderWriterFactory.CreateJsonWriter(s))
                {
                    serializer.WriteObject(writer, obj);
                }
            }
        }

        /// <summary>
        /// Сериализация в Json.
        /// </summary>
        /// <param name="obj">Сериализуемый объект.</param>
        public static void Serialize(Stream stream, object obj)
        {
            // The stream is neither closed nor rewound; writing starts at its current position and
            // leaves it after the JSON.
            var serializer = new DataContractJsonSerializer(obj.GetType());
            serializer.WriteObject(stream, obj);
        }

        /// <summary> 
        /// Десерилизация Json. 
        /// </summary> 
        /// <param name="filename">Расположение файла.</param> 
        /// <param name="type">Объект какого можно создать передаем тип.</param> 
        public static object Deserialize(string filename, System.Type type)
        {
            object obj;
            var serializer = new DataContractJsonSerializer(type);
            // FileMode.Open throws FileNotFoundException if the file does not exist.
            using (Stream s = File.Open(filename, FileMode.Open))
            {
                obj = serializer.ReadObject(s);
            }
            return obj;
        }

        /// <summary> 
        /// Десерилизация Json. 
        /// </summary> 
        /// <param name="filename">Расположение файла.</param> 
        public static T Deserialize<T>(string filename)
        {
            // The cast throws InvalidCastException if the file content cannot produce a T.
            return (T)Deserialize(filename, typeof(T));
        }

        /// <summary>
        /// Десерилизация Json.
        /// </summary>
        /// <param name="type">Объект какого можно создать передаем тип.</param> 
        public static object Deserialize(Stream stream, System.Type type)
        {
            // Reading starts at the stream's current position, and the caller keeps ownership of
            // the stream.
            var serializer = new DataContractJsonSerializer(type);
            return serializer.ReadObject(stream);
        }

        /// <summary>
        /// Десерилизация Json.
        /// </summary> 
        public static T Deserialize<T>(Stream stream)
        {
            var serializer = new DataContractJsonSerializer(typeof(T));
            return (T)serializer.ReadObject(stream);
        }
    }
}
