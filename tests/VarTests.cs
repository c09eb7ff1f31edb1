using System;
using System.Collections.Generic;
using System.Text;
using authManager;
using Xunit;

namespace Tests
{
    public class VarTests
    {
        [Fact]
        public void GetVar_ReadsEachVariableByNameAndConvertsIt()
        {
            // Hex values carry a 0x prefix: 0x1F is 31, and 0xFFFFFFFF is 4294967295, which fits
            // only a uint.
            var values = new Dictionary<string, string>
            {
                { "HexInt", "0x1F" }, { "HexUInt", "0xFFFFFFFF" }, { "Decimal", "42" }, { "Text", "hello world" }, { "Blank", "  " }
            };
            // The variable's name comes as the Basic user name; only the asked product gets an answer.
            using (var server = new TestServer(request =>
            {
                string user = Encoding.UTF8.GetString(Convert.FromBase64String(request.Headers["Authorization"].Substring("Basic ".Length))).Split(':')[0];
                // The trailing newline checks that GetVar trims the response before converting it.
                return request.QueryString["product"] == "Converter" ? Encoding.UTF8.GetBytes(values[user] + "\n") : null;
            }))
            {
                string url = server.Url + "/vars";
                Assert.Equal(31, Var.GetVar<int>("HexInt", url, "Converter"));
                Assert.Equal(4294967295u, Var.GetVar<uint>("HexUInt", url, "Converter"));
                Assert.Equal(42, Var.GetVar<int>("Decimal", url, "Converter"));
                Assert.Equal("hello world", Var.GetVar<string>("Text", url, "Converter"));
                // A whitespace-only value reads as null, not as an empty string.
                Assert.Null(Var.GetVar<string>("Blank", url, "Converter"));
                Assert.Null(Var.GetVar<string>("Text", url, "OtherProduct"));
            }
        }

        [Fact]
        public void GetVar_UnreachableServer_GivesDefault()
        {
            string url = "http://127.0.0.1:" + TestServer.FreePort() + "/vars";
            // A failed request yields default(T): 0 for int, null for string.
            Assert.Equal(0, Var.GetVar<int>("HexInt", url, "Converter"));
            Assert.Null(Var.GetVar<string>("Text", url, "Converter"));
        }
    }
}
