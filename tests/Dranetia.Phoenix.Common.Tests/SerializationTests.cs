using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using Dranetia.Phoenix.Common.Serialization;
using Dranetia.Phoenix.Common.Windows;
using Dranetia.Phoenix.DataTypes.Enum;
using Newtonsoft.Json;
using Xunit;

namespace Dranetia.Phoenix.Common.Tests
{
    public class SerializationTests
    {
        [DataContract]
        public class Sample
        {
            [DataMember] public string Name { get; set; }
            [DataMember] public int Count { get; set; }
            [DataMember] public string Note { get; set; }
        }

        [Fact]
        public void JsonRoundTripLeavesNullsOut()
        {
            var json = new Sample { Name = "camera", Count = 3 }.SerializeObjectUsingJsonConvert();

            Assert.DoesNotContain("Note", json);
            var back = json.DeserializeObjectUsingJsonConvert<Sample>();
            Assert.Equal("camera", back.Name);
            Assert.Equal(3, back.Count);
        }

        [Fact]
        public void TypeNamesAreWrittenOnlyWhenAsked()
        {
            object sample = new Sample { Name = "x" };

            Assert.DoesNotContain("$type", sample.SerializeObjectUsingJsonConvert());
            var typed = sample.SerializeObjectUsingJsonConvert(TypeNameHandling.All);
            Assert.IsType<Sample>(typed.DeserializeObjectUsingJsonConvert<object>(TypeNameHandling.All));
        }

        [Fact]
        public void DataContractRoundTrip()
        {
            var xml = SerializationHelper.SerializeObjectUsingDataContractSerializer(new Sample { Name = "a<b", Count = 7 });
            var back = SerializationHelper.DeserializeObjectUsingDataContractSerializer<Sample>(xml);

            Assert.Equal("a<b", back.Name);
            Assert.Equal(7, back.Count);
        }

        [Fact]
        public void WorkstationDataRepositorySavesAndLoadsTheWorkstationData()
        {
            var folderField = typeof(XmlFileDataRepository<Dranetia.Phoenix.Interfaces.Common.WorkstationData>).GetField("CommonAppDataFolder", BindingFlags.Public | BindingFlags.Static);
            var originalFolder = folderField.GetValue(null);
            var folder = Path.Combine(Path.GetTempPath(), "phoenix-common-tests-" + Guid.NewGuid().ToString("N"));
            folderField.SetValue(null, folder);
            try
            {
                var repository = new WorkstationDataRepository();
                Assert.Null(repository.WorkstationData.AssemblyPath);

                repository.WorkstationData.AssemblyPath = @"C:\Apps";
                repository.WorkstationData.WorkstationMode = WorkstationModeOption.SharedDisplayClient;
                repository.WorkstationData.DidUserInitiateShutdown = true;
                repository.Save();

                var loaded = new WorkstationDataRepository().WorkstationData;
                Assert.Equal(@"C:\Apps", loaded.AssemblyPath);
                Assert.Equal(WorkstationModeOption.SharedDisplayClient, loaded.WorkstationMode);
                Assert.True(loaded.DidUserInitiateShutdown);
            }
            finally
            {
                folderField.SetValue(null, originalFolder);
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }
    }
}
