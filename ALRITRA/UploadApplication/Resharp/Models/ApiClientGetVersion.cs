/*
 * Maps one published version record from JSON, with nested objects for its sql, exe and resource
 * parts, and adds read-only text properties for display. Deserialization fills the
 * JsonProperty-mapped properties. Of the text properties, only TypeText reads the record, through
 * Type. All three fetch their strings from InternationalHelper by key.
 */
using ALRITRA.UpdateUtils;
using Newtonsoft.Json;
using System;

namespace UploadApplication.Resharp.Models
{
    public class ApiClientGetVersion
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("type")]
        public int Type { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("client_show_version")]
        public string ClientShowVersion { get; set; }

        [JsonProperty("sql_main_version")]
        public string SqlMainVersion { get; set; }

        [JsonProperty("sql_version_id")]
        public int SqlVersionId { get; set; }

        [JsonProperty("exe_version_id")]
        public int ExeVersionId { get; set; }

        [JsonProperty("resource_version_id")]
        public int ResourceVersionId { get; set; }

        [JsonProperty("status")]
        public int Status { get; set; }

        [JsonProperty("remarks")]
        public string Remarks { get; set; }

        /// <summary>
        /// num is read as a decimal, so fractional values keep exact precision.
        /// </summary>
        [JsonProperty("num")]
        public decimal Num { get; set; }
        
        /// <summary>
        /// Json.NET parses fa_time into a DateTime, while created_at and updated_at below stay raw
        /// strings.
        /// </summary>
        [JsonProperty("fa_time")]
        public DateTime FaTime { get; set; }

        [JsonProperty("created_at")]
        public string CreatedAt { get; set; }

        [JsonProperty("updated_at")]
        public string UpdatedAt { get; set; }

        /// <summary>
        /// Each nested object stays null when its key is absent from the JSON.
        /// </summary>
        [JsonProperty("sql")]
        public SQLObject SQL { get; set; }

        [JsonProperty("exe")]
        public EexObject Exe { get; set; }

        [JsonProperty("resource")]
        public ResourceObject Resource { get; set; }

        /// <summary>
        /// NameText and FaTimeText ignore the record's values and return the same localized labels
        /// for every instance.
        /// </summary>
        public string NameText => InternationalHelper.GetInternationalText("Versions.VersionText");

        public string FaTimeText => InternationalHelper.GetInternationalText("Versions.DateText");

        public string TypeText
        {
            get
            {
                var txt = string.Empty;

                // Type 1, 2 and 3 each choose a localization key; any other value leaves the key
                // as an empty string, which is still passed to the lookup.
                switch (Type)
                {
                    case 1:
                        txt = "Versions.ApplicationUpdateText";
                        break;
                    case 2:
                        txt = "Versions.DatabaseUpdateText";
                        break;
                    case 3:
                        txt = "Versions.ALLUpdateText";
                        break;
                }

                return InternationalHelper.GetInternationalText(txt);
            }
        }


    }

    public class SQLObject
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("sql_main_version")]
        public string SQLMainVersion { get; set; }

        /// <summary>
        /// The part versions here are decimals, unlike the top-level SqlMainVersion string, which
        /// SQLObject and EexObject also carry as sql_main_version.
        /// </summary>
        [JsonProperty("sql_version")]
        public decimal SQLVersion { get; set; }

        [JsonProperty("sql_path")]
        public string SQLPath { get; set; }

        [JsonProperty("zip_path")]
        public string ZipPath { get; set; }

        [JsonProperty("sql_sign")]
        public string SQLSign { get; set; }
    }

    /// <summary>
    /// Holds the exe part of a record: its version, exe_path, exe_install_path and sign string, as
    /// named in the JSON.
    /// </summary>
    public class EexObject
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("sql_main_version")]
        public string SQLMainVersion { get; set; }

        [JsonProperty("exe_version")]
        public decimal ExeVersion { get; set; }

        [JsonProperty("exe_path")]
        public string ExePath { get; set; }

        [JsonProperty("exe_install_path")]
        public string ExeInstallPath { get; set; }

        [JsonProperty("exe_sign")]
        public string ExeSign { get; set; }
    }

    public class ResourceObject
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("resource_version")]
        public decimal ResourceVersion { get; set; }

        [JsonProperty("resource_path")]
        public string ResourcePath { get; set; }

        [JsonProperty("resource_sign")]
        public string ResourceSign { get; set; }
    }
}
