// Plain stand-in for the game's upload server: listens on loopback (port from the first argument, 8080 by default),
// prints each adventure code it receives and answers OK.
using System;
using System.Net;
using System.Text;

HttpListener listener = new HttpListener();
listener.Prefixes.Add("http://localhost:" + (args.Length > 0 ? args[0] : "8080") + "/");
listener.Start();
Console.WriteLine("Adventure server listening on " + string.Join(" ", listener.Prefixes));
while (true)
{
	HttpListenerContext context = listener.GetContext();
	Console.WriteLine("Adventure received: " + context.Request.QueryString["code"]);
	byte[] answer = Encoding.UTF8.GetBytes("OK");
	context.Response.OutputStream.Write(answer, 0, answer.Length);
	context.Response.Close();
}
