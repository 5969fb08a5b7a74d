// Stand-in for the web the app calls: the tracking API, the map files and the internet check, in one
// small HTTP server on this machine that the app reaches as its HTTP proxy (http_proxy).
using System;
using Microsoft.Extensions.Hosting;

var url = "http://127.0.0.1:" + (args.Length > 0 ? args[0] : "5080");
var server = TrackingServer.Server.Start(url);
Console.WriteLine("tracking server stand-in on " + url + ": run the app with http_proxy=" + url);
server.WaitForShutdown();
