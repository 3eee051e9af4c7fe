// Stand-in for the game's ad-config server that QuariTor posts to: it answers komut=Ads with the mode
// that its table sets for the posted id, and an empty body otherwise. It keeps no other command.
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

public static class AdsConfigServer
{
	// Serves on every host name at this port, so that a proxy setting can point QuariTor's URL here.
	public static void Start(int port, Dictionary<string, string> modes)
	{
		var listener = new HttpListener();
		listener.Prefixes.Add("http://*:" + port + "/");
		listener.Start();
		new Thread(() =>
		{
			while (true)
			{
				var context = listener.GetContext();
				var form = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd());
				string mode = form["komut"] == "Ads" && modes.TryGetValue(form["id"] ?? "", out var m) ? m : "";
				var body = Encoding.UTF8.GetBytes(mode);
				context.Response.OutputStream.Write(body);
				context.Response.Close();
			}
		}) { IsBackground = true }.Start();
	}
}
