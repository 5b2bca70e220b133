/*
 * Keeps one object of type T in a file under the common application data folder. The constructor
 * loads it. Load falls back to a fresh default instance when the file is missing or cannot be
 * read. Save writes the current object back.
 */
using System;
using System.IO;
using Dranetia.Phoenix.Common.Constants;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Windows
{
    public class XmlFileDataRepository<T>
    {
        private readonly string _dataFileName;
        public static readonly string CommonAppDataFolder = (Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            @"Dranetia\OpsCenter"));
        private T dataObject;

        public XmlFileDataRepository(string fileName)
        {
            _dataFileName = Path.Combine(CommonAppDataFolder, fileName);
            // Loading here means DataObject is already set before the first Save.
            Initialize();
        }

        protected T DataObject
        {
            get { return dataObject; }
            private set { dataObject = value; }
        }

        public T Load()
        {
            // A new instance is made first so that callers still get an object when there is no
            // file. T needs a public parameterless constructor, or this throws.
            dataObject = Activator.CreateInstance<T>();

            if (!File.Exists(_dataFileName)) 
                return dataObject;

            try
            {
                dataObject = SerializationUtils.DeserializeFromFile<T>(_dataFileName);
                return dataObject;
            }
            catch (Exception e)
            {
                // An unreadable file is only logged, and the fresh default object is returned in
                // its place.
                Log.DebugException(e);
            }

            return dataObject;
        }

        public void Save()
        {
            // The data is written to a temporary file first, so the stored settings are only
            // replaced once serializing has succeeded.
            var tempFileName = _dataFileName + ".tmp";
            // Removes a temporary file left by an earlier failed save. File.Delete does not throw
            // when the file is absent.
            File.Delete(tempFileName);
            SerializationUtils.SerializeToFile(tempFileName, DataObject, true);
            if (File.Exists(_dataFileName))
                File.Replace(tempFileName, _dataFileName, null);
            else
                File.Move(tempFileName, _dataFileName);
        }

        private void Initialize()
        {
            DataObject = Load();
        }
    }
}
