/*
 * Checks that SessionManager's static properties and its generic GetSession and SetSession calls
 * read and write the session of HttpContext.Current. The constructor builds a request around an
 * InProc session container and installs it as the current context, and Dispose removes it again,
 * so no test sees another's values. The theory uses reflection to reach each string property by
 * name and asserts which session key it writes, which differs from the property name for XPClient.
 * The facts cover Caching's stored bool, the slots shared by typed and generic calls, and the
 * exceptions for a wrongly typed or null value.
 */
using System;
using System.IO;
using System.Web;
using System.Web.SessionState;
using Utils;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Each test runs inside a request of its own with an empty InProc session.
    /// </summary>
    public class SessionManagerTests : IDisposable
    {
        public SessionManagerTests()
        {
            // The request and response need no running server, and a StringWriter takes any
            // output.
            HttpContext context = new HttpContext(
                new HttpRequest("page.aspx", "http://localhost/page.aspx", string.Empty),
                new HttpResponse(new StringWriter()));
            // The final false makes the session writable, so the property setters can store
            // values.
            var session = new HttpSessionStateContainer("test", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies,
                SessionStateMode.InProc, false);
            // Attaching the container is what makes HttpContext.Current.Session non-null for the
            // code under test.
            SessionStateUtility.AddHttpSessionStateToContext(context, session);
            HttpContext.Current = context;
        }

        public void Dispose()
        {
            HttpContext.Current = null;
        }

        [Theory]
        [InlineData("UserId", "UserId")]
        [InlineData("UserName", "UserName")]
        [InlineData("AccessLevel", "AccessLevel")]
        [InlineData("CorporateCode", "CorporateCode")]
        [InlineData("Schema", "Schema")]
        [InlineData("SiteCode", "SiteCode")]
        [InlineData("PayorName", "PayorName")]
        [InlineData("XPClient", "ClientKey")]
        [InlineData("KeyPrimary", "KeyPrimary")]
        [InlineData("PageIndex", "PageIndex")]
        public void TypedValueIsKeptUnderItsOwnKey(string property, string key)
        {
            var member = typeof(SessionManager).GetProperty(property);
            // The properties are static, so a null target is passed, and an unset key reads as an
            // empty string rather than null.
            Assert.Equal(string.Empty, member.GetValue(null));

            member.SetValue(null, "v1");

            Assert.Equal("v1", member.GetValue(null));
            Assert.Equal("v1", HttpContext.Current.Session[key]);
            // Exactly one entry shows that the setter wrote only the expected key, for example
            // ClientKey and not XPClient.
            Assert.Single(HttpContext.Current.Session);
        }

        [Fact]
        public void CachingIsFalseUntilSet()
        {
            Assert.False(SessionManager.Caching);
            SessionManager.Caching = true;
            Assert.True(SessionManager.Caching);
            Assert.Equal(true, HttpContext.Current.Session["Caching"]);
        }

        [Fact]
        public void CachingStoredAsTextThrows()
        {
            SessionManager.SetSession("Caching", "true");
            // A string stored under Caching is not read back as a bool, so reading it throws
            // instead of being parsed.
            Assert.Throws<InvalidCastException>(() => SessionManager.Caching);
        }

        [Fact]
        public void GenericCallsShareTheSlotsOfTheTypedValues()
        {
            Assert.Equal(string.Empty, SessionManager.GetSession("Missing"));
            // SetSession returns the value it has just stored.
            Assert.Equal("7", SessionManager.SetSession("PageIndex", "7"));
            Assert.Equal("7", SessionManager.PageIndex);

            SessionManager.UserId = "alice";
            Assert.Equal("alice", SessionManager.GetSession("UserId"));
        }

        [Fact]
        public void SetSessionOfNullThrows()
        {
            Assert.Throws<NullReferenceException>(() => SessionManager.SetSession("UserId", null));
        }
    }
}
