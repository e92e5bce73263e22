/*
 * Calls the web application's DataService.axd handler over HTTP for WebApplication.DomainService1.
 * Call sends a GET when no entities are given and a POST of the JSON array otherwise. AssertFails
 * expects the handler's 500 reply, which WebClient raises as a WebException. Each data test
 * inserts its own customer and deletes it again. Parallel runs are disabled because all tests
 * share one server and its database.
 */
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
            var client = new WebClient();
            // The handler turns '-' into '.', so this segment names WebApplication.DomainService1.
            var address = Address + "DataService.axd/WebApplication-DomainService1/" + operation;
            return entities == null ? client.DownloadString(address) : client.UploadString(address, entities);
        }

        private static void AssertFails(Action action)
        {
            var e = Assert.Throws<WebException>(action);
            Assert.Equal(HttpStatusCode.InternalServerError, ((HttpWebResponse)e.Response).StatusCode);
        }

        [Fact]
        public void InsertUpdateAndDeleteChangeTheCustomers()
        {
            Call("InsertCustomer", "[{\"CustomerID\":\"TEST1\",\"CompanyName\":\"A\"}]");
            // The expected text relies on the serializer writing members in alphabetical order and
            // writing unset members as null.
            Assert.Contains("\"CompanyName\":\"A\",\"ContactName\":null,\"ContactTitle\":null,\"Country\":null,\"CustomerID\":\"TEST1\"", Call("GetCustomers"));
            // The second element carries the original values, the ones the update is checked
            // against.
            Call("UpdateCustomer", "[{\"CustomerID\":\"TEST1\",\"CompanyName\":\"B\"},{\"CustomerID\":\"TEST1\",\"CompanyName\":\"A\"}]");
            Assert.Contains("\"CompanyName\":\"B\"", Call("GetCustomers"));
            Call("DeleteCustomer", "[{\"CustomerID\":\"TEST1\",\"CompanyName\":\"B\"}]");
            Assert.DoesNotContain("TEST1", Call("GetCustomers"));
        }

        [Fact]
        public void AStaleOriginalIsAConflict()
        {
            Call("InsertCustomer", "[{\"CustomerID\":\"TEST2\",\"CompanyName\":\"A\"}]");
            // The original claims CompanyName B while the row holds A, so the update must fail
            // with a 500. The delete below sends the true value A to remove the row.
            AssertFails(() => Call("UpdateCustomer", "[{\"CustomerID\":\"TEST2\",\"CompanyName\":\"C\"},{\"CustomerID\":\"TEST2\",\"CompanyName\":\"B\"}]"));
            Call("DeleteCustomer", "[{\"CustomerID\":\"TEST2\",\"CompanyName\":\"A\"}]");
            Assert.DoesNotContain("TEST2", Call("GetCustomers"));
        }

        [Fact]
        public void OnlyServicesEnabledForClientAccessAreServed()
        {
            // This type is not marked for client access, so the handler must refuse it with a 500.
            AssertFails(() => new WebClient().DownloadString(Address + "DataService.axd/WebApplication-DataClasses1DataContext/GetTable"));
        }
    }
}
