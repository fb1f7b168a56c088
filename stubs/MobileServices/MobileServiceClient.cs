// Replacement for the Azure Mobile Services SDK and the LanmeNix mobile service behind it. It does the server's work on
// JSON files in a data folder: the LANMENIX_DATA environment variable, else the sample data copied beside this assembly
// (stubs/MobileServices/data). A custom API <api> answers the rows of <api>.json that match every non-empty parameter
// whose key names a field of the row, numbered from 1 and cut to startno..endno (both included) when endno is given;
// a table <name> is <name>.json, read whole and appended to.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.WindowsAzure.MobileServices
{
    public static class CurrentPlatform
    {
        public static void Init() { }
    }

    public interface IMobileServiceTable<T>
    {
        Task<List<T>> ToListAsync();

        Task InsertAsync(T instance);
    }

    public class MobileServiceClient
    {
        // The service at that address, with that key, is the data folder.
        public MobileServiceClient(string applicationUrl, string applicationKey) { }

        public Task<T> InvokeApiAsync<T>(string apiName, HttpMethod method, IDictionary<string, string> parameters)
        {
            IEnumerable<JObject> rows = Read(apiName).Children<JObject>();
            foreach (KeyValuePair<string, string> parameter in parameters)
            {
                if (string.IsNullOrEmpty(parameter.Value) || parameter.Key == "startno" || parameter.Key == "endno")
                    continue;
                string value = parameter.Value.Replace("''", "'");
                rows = rows.Where(row =>
                {
                    JProperty field = row.Properties().FirstOrDefault(p => string.Equals(p.Name, parameter.Key, StringComparison.OrdinalIgnoreCase));
                    return field == null || string.Equals(field.Value.ToString(), value, StringComparison.OrdinalIgnoreCase);
                }).ToList();
            }
            string start, end;
            int last = parameters.TryGetValue("endno", out end) ? int.Parse(end) : 0;
            if (last > 0)
            {
                int first = parameters.TryGetValue("startno", out start) ? int.Parse(start) : 1;
                rows = rows.Where((row, index) => index + 1 >= first && index + 1 <= last).ToList();
            }
            return Task.FromResult(new JArray(rows).ToObject<T>());
        }

        public IMobileServiceTable<T> GetTable<T>()
        {
            DataContractAttribute contract = typeof(T).GetCustomAttribute<DataContractAttribute>();
            return new Table<T>(contract != null && contract.Name != null ? contract.Name : typeof(T).Name);
        }

        sealed class Table<T> : IMobileServiceTable<T>
        {
            readonly string name;

            public Table(string name) { this.name = name; }

            public Task<List<T>> ToListAsync()
            {
                return Task.FromResult(Read(name).ToObject<List<T>>());
            }

            public Task InsertAsync(T instance)
            {
                JArray rows = Read(name);
                JObject row = JObject.FromObject(instance);
                JProperty id = row.Properties().FirstOrDefault(p => string.Equals(p.Name, "id", StringComparison.OrdinalIgnoreCase));
                if (id != null && string.IsNullOrEmpty((string)id.Value))
                    id.Value = Guid.NewGuid().ToString();
                rows.Add(row);
                File.WriteAllText(Path.Combine(DataFolder, name + ".json"), rows.ToString(Formatting.Indented));
                JsonConvert.PopulateObject(row.ToString(), instance);
                return Task.FromResult(0);
            }
        }

        static string DataFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("LANMENIX_DATA");
                return string.IsNullOrEmpty(folder) ? Path.Combine(AppContext.BaseDirectory, "mobileservices-data") : folder;
            }
        }

        static JArray Read(string name)
        {
            string path = Path.Combine(DataFolder, name + ".json");
            if (!File.Exists(path))
                throw new HttpRequestException("The request could not be completed. (Not Found): " + name);
            return JArray.Parse(File.ReadAllText(path));
        }
    }
}
