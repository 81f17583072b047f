using System.IO;
using System.Xml.Serialization;

namespace ServiceCore.Helpers
{
    /// <summary>
    /// Хелпер для сериализации и десериализации в формат Xml.
    /// </summary>
    public static class XmlSerializerHelper
    {
        /// <summary>
        /// Сериализация в Xml.
        /// </summary>
        /// <param name="obj">Сериализуемый объект.</param>
        public static void Serialize(Stream stream, object obj)
        {
            // As in JsonSerializerHelper, the runtime type of obj selects the serializer, and the
            // stream is left open at the end of the written XML.
            var serializer = new XmlSerializer(obj.GetType());
            serializer.Serialize(stream, obj);
        }

        /// <summary>
        /// Десерилизация Xml.
        /// </summary>
        public static T Deserialize<T>(Stream stream)
        {
            var serializer = new XmlSerializer(typeof(T));
            return (T)serializer.Deserialize(stream);
        }
    }
}
