/*
 * Builds a mailto URI from the recipient lists, subject and body, adding each non-null, non-empty
 * part as a query parameter.
 */
using System;
using System.Net;
using System.Text;

namespace ITLib
{
	public static class MailTo
	{
		public static string GetMailTo(string[] receivers, string[] ccs, string[] bccs, string subject, string body)
		{
			// This flag records whether a query parameter has been written, so the next one starts
			// with & rather than ?. For example, receivers {a@x}, bcc {c@x} and subject "Hi there"
			// give mailto:a@x?bcc=c@x&subject=Hi%20there.
			bool count = false;

			if (receivers == null)
				throw new ArgumentNullException("receivers");
			if (receivers.Length == 0)
				throw new ArgumentException("receivers");

			StringBuilder result = new StringBuilder();
			result.Append("mailto:");
			result.Append(string.Join(",", receivers));

			if (ccs != null)
			{
				if (ccs.Length > 0)
				{
					count = true;
					result.Append("?cc=");
					result.Append(string.Join(",", ccs));
				}
			}

			if (bccs != null)
			{
				if (bccs.Length > 0)
				{
					if (count == false)
					{
						result.Append("?bcc=");
						count = true;
					}
					else
						result.Append("&bcc=");
					result.Append(string.Join(",", bccs));

				}
			}

			if (!string.IsNullOrEmpty(subject))
			{
				if (!count)
				{
					result.Append("?subject=");
					count = true;
				}
				else
					result.Append("&subject=");
				result.Append(UrlEncode(subject));
			}

			if (!string.IsNullOrEmpty(body))
			{
				if (!count)
				{
					result.Append("?body=");
					count = true;
				}
				else
					result.Append("&body=");
				result.Append(UrlEncode(body));
			}

			return (result.ToString());
		}
		private static string UrlEncode(string s)
		{
			// WebUtility.UrlEncode turns spaces into +, which a mailto URI does not read as a
			// space, so they become %20.
			return WebUtility.UrlEncode(s)
			.Replace("+", "%20");
		}
	}
}
