/*
 * Boots the real host in memory, giving each client a fresh SQLite file and one configured
 * permission. One test checks that the menu link follows that permission. The other creates a
 * component, edits it, and watches its pedestal leave and rejoin the free list.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Zalvotia.Ics.ComponentManagement.Web.Tests
{
    public class ComponentManagementTests
    {
        private const string Url = "/ComponentManagement/Componens/ComponentInfo";

        /// <summary>
        /// Each call builds a new factory with a new Guid-named database file, so the database is
        /// created and seeded anew. The permission fills the first Permissions entry, which the
        /// menu's grant check reads.
        /// </summary>
        private static HttpClient CreateClient(string permission = "ComponentManagement.ComponentInfo") =>
            new WebApplicationFactory<Program>().WithWebHostBuilder(builder => builder
                .UseSetting("ConnectionStrings:Default", $"Data Source={Path.GetTempPath()}{Guid.NewGuid()}.db")
                .UseSetting("Permissions:0", permission)).CreateClient();

        [Fact]
        public async Task Main_menu_shows_components_only_when_granted()
        {
            Assert.Contains($"<a href=\"{Url}\">Components</a>", await CreateClient().GetStringAsync("/ComponentManagement"));
            var page = await CreateClient("none").GetStringAsync("/ComponentManagement");
            Assert.DoesNotContain("<strong>", page);
            Assert.Contains("<h1>Component management</h1>", page);
        }

        [Fact]
        public async Task Creates_a_component_on_a_free_pedestal_and_edits_it()
        {
            var client = CreateClient();
            Assert.Contains("abp.ModalManager", await client.GetStringAsync("/Pages" + Url + "/index.js"));
            var form = await client.GetStringAsync(Url + "/CreateModal");
            // Depends on configuration seeding a pedestal named Pedestal A1; the captured group is
            // its option value, the pedestal id.
            var pedestal = Find(form, "value=\"([^\"]+)\">Pedestal A1<");
            await PostAsync(client, "CreateModal", form, "ViewModel.Name=Beam&ViewModel.Code=B-1&ViewModel.Remark=North&ViewModel.PedestalId=" + pedestal);
            var list = await client.GetStringAsync(Url);
            Assert.Contains("<td>B-1</td><td>Beam</td><td>North</td>", list);
            // The pedestal is now occupied, so it drops out of the create form's free list.
            Assert.DoesNotContain(pedestal, await client.GetStringAsync(Url + "/CreateModal"));

            var id = Find(list, "data-id=\"([^\"]+)\"");
            form = await client.GetStringAsync(Url + "/EditModal?id=" + id);
            Assert.Contains(">Remark</label>", form);
            Assert.Contains("value=\"North\"", form);
            Assert.Contains($"selected=\"selected\" value=\"{pedestal}\"", form);
            // An empty PedestalId binds to null and Remark is left out, so the pedestal is freed
            // and the remark cell renders empty.
            await PostAsync(client, "EditModal", form, $"Id={id}&ViewModel.Name=Beam+2&ViewModel.Code=B-1&ViewModel.PedestalId=");
            Assert.Contains("<td>B-1</td><td>Beam 2</td><td></td>", await client.GetStringAsync(Url));
            Assert.Contains(pedestal, await client.GetStringAsync(Url + "/CreateModal"));
        }

        /// <summary>
        /// A failed match yields an empty group value rather than an exception.
        /// </summary>
        private static string Find(string html, string pattern) => Regex.Match(html, pattern).Groups[1].Value;

        private static async Task PostAsync(HttpClient client, string page, string form, string values)
        {
            // The token comes from the fetched form, and the client sends back the matching
            // antiforgery cookie it received on that GET.
            values += "&__RequestVerificationToken=" + Find(form, "Token\" type=\"hidden\" value=\"([^\"]+)\"");
            var content = new StringContent(values, Encoding.UTF8, "application/x-www-form-urlencoded");
            Assert.Equal(HttpStatusCode.NoContent, (await client.PostAsync(Url + "/" + page, content)).StatusCode);
        }
    }
}
