/*
 * Runs the client end to end through Host.Main against the web application at
 * WebApplicationTests.Address and checks what it prints to the console. Two tests skip the Host:
 * one loads through a DomainService1 context directly, and one exercises a Customer on its own.
 * Every test except the validation one needs that server running.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Browser;
using SilverlightApplication;
using WebApplication;
using Xunit;

namespace Tests
{
    public class ClientTests
    {
        /// <summary>
        /// Console output is redirected and stays redirected, so the returned text holds the
        /// printed grid rows and any script passed to HtmlPage.Window.Eval.
        /// </summary>
        private static string Start(string address)
        {
            var output = new StringWriter();
            Console.SetOut(output);
            Host.Main(new[] { typeof(App).Assembly.Location, address });
            return output.ToString();
        }

        [Fact]
        public void TheGridShowsTheCustomers()
        {
            var lines = Start(WebApplicationTests.Address).Split('\n');
            // The header row is built from each column's DisplayAttribute name, or else its
            // property name, in the order reflection lists Customer's properties.
            Assert.StartsWith("MyAddress | City | CompanyName", lines[0]);
            Assert.Contains(lines, l => l.StartsWith("Obere Str. 57 | Berlin | Alfreds Futterkiste"));
            // The App is expected to register exactly one lifetime object: the context whose
            // constructor set RiaContext.Current.
            Assert.Same(RiaContext.Current, Application.Current.ApplicationLifetimeObjects.Cast<object>().Single());
        }

        [Fact]
        public void AnUnreachableServerIsReportedToThePage()
        {
            // Nothing answers on port 1, so the load fails. The expected output is the script the
            // client hands to HtmlPage.Window.Eval, which is printed here rather than run.
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application ", Start("http://127.0.0.1:1/"));
        }

        [Fact]
        public void ALoadAgainKeepsOneEntityPerCustomer()
        {
            // This is set by hand because Host.Main, which normally sets it, is not run in this
            // test; HttpDomainClient resolves the service address against it.
            HtmlPage.Document.DocumentUri = new Uri(WebApplicationTests.Address);
            var context = new DomainService1();
            var first = context.Load(context.GetCustomersQuery());
            var again = context.Load(context.GetCustomersQuery());
            // Merge returns the entity already held for an identity, so the second load yields the
            // instances from the first one rather than new copies.
            Assert.True(again.SequenceEqual(first));
            Assert.True(context.Customers.SequenceEqual(first));
        }

        [Fact]
        public void ACustomerKeepsItsStringLengths()
        {
            var customer = new Customer { CustomerID = "ALFKI" };
            var changed = "";
            customer.PropertyChanged += (sender, e) => changed += e.PropertyName;
            // Six characters exceed the property's length limit, so validation throws before the
            // value is stored and before any PropertyChanged event is raised.
            Assert.Throws<ValidationException>(() => customer.CustomerID = "ALFKIS");
            Assert.Equal("ALFKI", customer.CustomerID);
            Assert.Equal("", changed);
            customer.Address = "Obere Str. 57";
            // Concatenating the names makes a single event visible: two events would leave
            // "AddressAddress".
            Assert.Equal("Address", changed);
        }
    }
}
