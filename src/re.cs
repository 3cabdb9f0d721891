/*
 * Reads cookies from the current request and writes them to the response, also copying each
 * written cookie into the request so a later ReadCookie in the same request returns the new value.
 */
using System;
using System.Web;

/// <summary>
/// Cookie 读写
/// </summary>
public class re
{
    public static string ReadCookie(string name)
    {
        HttpCookie cookie = HttpContext.Current.Request.Cookies[name];
        // An absent cookie yields null rather than an empty string.
        return cookie == null ? null : cookie.Value;
    }
    public static void WriteCookie(string name, string value, int days)
    {
        HttpCookie cookie = new HttpCookie(name, value);
        // Expiry counts from the server's local time, so zero or negative days gives a cookie that
        // is already expired.
        cookie.Expires = DateTime.Now.AddDays(days);
        HttpContext.Current.Response.Cookies.Add(cookie);
        // Mono 不把 Response.Cookies 中的 cookie 放进 Request.Cookies：放进去，本次请求即可读回
        HttpContext.Current.Request.Cookies.Set(cookie);
    }
}
