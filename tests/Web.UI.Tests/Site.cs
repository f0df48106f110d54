using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Npgsql;
using Xunit;

// The tests share one running site and its database, and some change what others read.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Web.UI.Tests
{
    /// <summary>A visitor of the running site (cookies kept), Web Forms posts, and SQL on its database.</summary>
    public class Site
    {
        public static readonly string Url = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8181";
        public static readonly string Database = Environment.GetEnvironmentVariable("SITE_DB") ?? "Host=127.0.0.1;Database=site_test;Username=site;Password=site";
        public static readonly string Mail = Environment.GetEnvironmentVariable("SITE_MAIL");
        public static readonly string Root = Environment.GetEnvironmentVariable("SITE_ROOT");

        private readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Url) };

        public HttpResponseMessage Response { get; private set; }

        public string Get(string path)
        {
            Response = client.GetAsync(path).Result;
            return Response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// Posts the form of page back to path as a browser does (Fields), with fields (by control ID or
        /// full name) changed, an event target (by control ID) and files (field ID, file name, content).
        /// </summary>
        public string Post(string path, string page, Dictionary<string, string> fields, string eventTarget = null, params (string id, string fileName, byte[] content)[] files)
        {
            var form = new MultipartFormDataContent();
            var values = Fields(page);
            foreach (var field in fields)
                values[Name(page, field.Key)] = field.Value;
            if (eventTarget != null)
                values["__EVENTTARGET"] = Name(page, eventTarget);
            foreach (var value in values)
                form.Add(new StringContent(value.Value), value.Key);
            foreach (var file in files)
                form.Add(new ByteArrayContent(file.content), Name(page, file.id), file.fileName);
            Response = client.PostAsync(path, form).Result;
            return Response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>The values a browser posts with the form of page, by name: hidden and text inputs, text areas, lists' selected options.</summary>
        public static Dictionary<string, string> Fields(string page)
        {
            var values = new Dictionary<string, string>();
            foreach (Match input in Regex.Matches(page, "<input(?:[^>\"]|\"[^\"]*\")*>"))
                if (Regex.IsMatch(input.Value, " type=\"(hidden|text)\"") && Attribute(input.Value, "name") != "")
                    values[Attribute(input.Value, "name")] = Attribute(input.Value, "value");
            foreach (Match area in Regex.Matches(page, "<textarea[^>]* name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
                values[area.Groups[1].Value] = WebUtility.HtmlDecode(area.Groups[2].Value);
            foreach (Match list in Regex.Matches(page, "<select[^>]* name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                var options = Regex.Matches(list.Groups[2].Value, "<option[^>]*>").Select(option => option.Value).ToList();
                if (options.Any())
                    values[list.Groups[1].Value] = Attribute(options.FirstOrDefault(option => option.Contains("selected=")) ?? options[0], "value");
            }
            return values;
        }

        /// <summary>Signs in on the admin login page; the admin home when it worked.</summary>
        public string Login(string userName = "admin", string password = "admin123")
        {
            string page = Get("/admin/login.aspx");
            return Post("/admin/login.aspx", page, new Dictionary<string, string> { { "userName", userName }, { "pass", password }, { "BtnLogin", "Giriş" } });
        }

        /// <summary>The form name of the first control in page whose ID is id: its name, or a link button's post-back target, ends in $id.</summary>
        public static string Name(string page, string id)
        {
            var match = Regex.Match(page, "(?:name=\"|__doPostBack\\(&#39;)([^\"&]*\\$" + Regex.Escape(id) + "|" + Regex.Escape(id) + ")[\"&]");
            return match.Success ? match.Groups[1].Value : id;
        }

        private static string Attribute(string tag, string name)
        {
            return WebUtility.HtmlDecode(Regex.Match(tag, " " + name + "=\"([^\"]*)\"").Groups[1].Value);
        }

        /// <summary>Reads the code of the captcha that this visitor's session is shown (CaptchaReader.csx, run by Mono's csharp).</summary>
        public string ReadCaptcha()
        {
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllBytes(file, client.GetByteArrayAsync("/Captcha.aspx").Result);
            var start = new System.Diagnostics.ProcessStartInfo("csharp", System.IO.Path.Combine(AppContext.BaseDirectory, "CaptchaReader.csx")) { RedirectStandardOutput = true };
            start.Environment["CAPTCHA_FILE"] = file;
            using (var reader = System.Diagnostics.Process.Start(start))
            {
                string code = reader.StandardOutput.ReadToEnd().Trim();
                reader.WaitForExit();
                System.IO.File.Delete(file);
                return code;
            }
        }

        /// <summary>Runs sql with the values as @p0, @p1, ... and returns the first column of the first row.</summary>
        public static object Sql(string sql, params object[] values)
        {
            using (var connection = new NpgsqlConnection(Database))
            {
                connection.Open();
                using (var command = new NpgsqlCommand(sql, connection))
                {
                    for (int i = 0; i < values.Length; i++)
                        command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                    return command.ExecuteScalar();
                }
            }
        }

        /// <summary>A new unique word for the data a test makes.</summary>
        public static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}
