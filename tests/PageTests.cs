/*
 * Drives the two served pages over HTTP. It reads the hidden form state from WebForm1 and posts
 * the form back with chosen field values. Filled fields must redirect to WebForm2, and an empty
 * second field must answer 200 with its required message.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The two pages as ./run serves them; ./test passes their address in WEB_ADDRESS.
	/// </summary>
	public class PageTests
	{
		static readonly Uri Site = new Uri(Environment.GetEnvironmentVariable("WEB_ADDRESS") ?? "http://127.0.0.1:8080/");
		/// <summary>
		/// Redirects are not followed, so a test can see the 302 and its Location header itself.
		/// </summary>
		static readonly HttpClient Client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });

		static async Task<string> Get(string page) {
			HttpResponseMessage response = await Client.GetAsync(new Uri(Site, page));
			Assert.Equal(HttpStatusCode.OK, response.StatusCode);
			return await response.Content.ReadAsStringAsync();
		}

		static string Hidden(string html, string name) {
			// Reads a hidden input whose name and id attributes are both the given name, in that
			// order; with no match, Groups[1].Value is an empty string.
			return WebUtility.HtmlDecode(Regex.Match(html, "name=\"" + name + "\" id=\"" + name + "\" value=\"([^\"]*)\"").Groups[1].Value);
		}

		static async Task<HttpResponseMessage> PostBack(string text1, string text2) {
			// A fresh GET supplies the view state and event validation that ASP.NET checks on
			// postback, and Button1's value marks the pressed button.
			string html = await Get("WebForm1.aspx");
			var fields = new Dictionary<string, string> {
				{ "__VIEWSTATE", Hidden(html, "__VIEWSTATE") },
				{ "__EVENTVALIDATION", Hidden(html, "__EVENTVALIDATION") },
				{ "TextBox1", text1 }, { "TextBox2", text2 }, { "Button1", "Next" }
			};
			return await Client.PostAsync(new Uri(Site, "WebForm1.aspx"), new FormUrlEncodedContent(fields));
		}

		[Fact]
		public async Task WebForm1OpensWithItsFieldsAndButton() {
			string html = await Get("WebForm1.aspx");
			Assert.Contains("name=\"TextBox1\"", html);
			Assert.Contains("name=\"TextBox2\"", html);
			Assert.Contains("name=\"Button1\"", html);
		}

		[Fact]
		public async Task BothFieldsFilledGoesOnToWebForm2() {
			HttpResponseMessage response = await PostBack("a", "b");
			Assert.Equal(HttpStatusCode.Found, response.StatusCode);
			Assert.EndsWith("WebForm2.aspx", response.Headers.Location.OriginalString);
		}

		[Fact]
		public async Task EmptySecondFieldStaysWithItsMessage() {
			HttpResponseMessage response = await PostBack("a", "");
			Assert.Equal(HttpStatusCode.OK, response.StatusCode);
			Assert.Null(response.Headers.Location);
			Assert.Contains("The second field is required.", await response.Content.ReadAsStringAsync());
		}

		[Fact]
		public async Task WebForm2Opens() {
			await Get("WebForm2.aspx");
		}
	}
}
