using System;
using System.Net;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class WebApplicationTests
    {
        public static readonly string Address = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("PORT") ?? "8080") + "/";

        private static string Call(string operation, string entities = null)
        {
            var client = new WebClient { Encoding = System.Text.Encoding.UTF8 };
            var address = Address + "DataService.axd/WebApplication-DomainService1/" + operation;
            return entities == null ? client.DownloadString(address) : client.UploadString(address, entities);
        }

        [Fact]
        public void InsertUpdateAndDeleteChangeTheCustomers()
        {
            Call("InsertCustomer", "[{\"CustomerID\":\"TSTOP\",\"CompanyName\":\"Test\"}]");
            Assert.Contains("{\"Address\":null,\"City\":null,\"CompanyName\":\"Test\"", Call("GetCustomers"));
            Call("UpdateCustomer", "[{\"CustomerID\":\"TSTOP\",\"CompanyName\":\"Tested\"},{\"CustomerID\":\"TSTOP\",\"CompanyName\":\"Test\"}]");
            Assert.Contains("\"CompanyName\":\"Tested\"", Call("GetCustomers"));
            Call("DeleteCustomer", "[{\"CustomerID\":\"TSTOP\",\"CompanyName\":\"Tested\"}]");
            Assert.DoesNotContain("TSTOP", Call("GetCustomers"));
        }

        [Fact]
        public void AStaleOriginalIsAConflict()
        {
            Call("InsertCustomer", "[{\"CustomerID\":\"TSTCF\",\"CompanyName\":\"Current\"}]");
            try
            {
                var e = Assert.Throws<WebException>(() => Call("UpdateCustomer", "[{\"CustomerID\":\"TSTCF\",\"CompanyName\":\"Mine\"},{\"CustomerID\":\"TSTCF\",\"CompanyName\":\"Stale\"}]"));
                Assert.Equal(HttpStatusCode.InternalServerError, ((HttpWebResponse)e.Response).StatusCode);
                Assert.Contains("\"CompanyName\":\"Current\"", Call("GetCustomers"));
            }
            finally
            {
                Call("DeleteCustomer", "[{\"CustomerID\":\"TSTCF\",\"CompanyName\":\"Current\"}]");
            }
        }

        [Fact]
        public void OnlyServicesEnabledForClientAccessAreServed()
        {
            var e = Assert.Throws<WebException>(() => new WebClient().DownloadString(Address + "DataService.axd/WebApplication-DataClasses1DataContext/GetTable"));
            Assert.Equal(HttpStatusCode.InternalServerError, ((HttpWebResponse)e.Response).StatusCode);
        }
    }
}
