namespace MinigameEngine.Configuration
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Интерфейс чтения JSON файла
    /// </summary>
    public interface IJsonReader
    {
        /// <summary>
        /// Read json file
        /// </summary>
        /// <param name="stream"> Поток с содержимым json</param>
        /// <returns>Dictionary</returns>
        Dictionary<string, object> Read(Stream stream);
    }
}
