using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using TorviZa;
using UnityEngine;
using Xunit;

/// <summary>B1: the TorviZa pipeline behind Localization.Get, from Resources and from a served index.</summary>
public class LocalizationTests
{
	static void LoadMenu(SystemLanguage language)
	{
		TestHost.Reset();
		Application.systemLanguage = language;
		Scenes.Load("menu");
		RunUntilLoaded();
	}

	static void RunUntilLoaded()
	{
		for (int i = 0; i < 200 && !Localization.loadingFinished; i++) PlayerLoop.Step();
	}

	[Fact]
	public void ResourcesLoadAnswersAndChangeLanguageReloads()
	{
		LoadMenu(SystemLanguage.English);
		Assert.True(Localization.loadingFinished);
		Assert.Equal("Settings", Localization.Get("settings"));
		Assert.Equal("Skip", Localization.Get("skip"));

		UnityEngine.Object.FindObjectOfType<Localization>().ChangeLanguage(Locale.FromKeyName("German_Germany"));
		Assert.False(Localization.loadingFinished);
		RunUntilLoaded();
		Assert.Equal("Einstellungen", Localization.Get("settings"));
		Assert.Equal("Überspringen", Localization.Get("skip"));
	}

	[Fact]
	public void OsLocaleTakesClosestLocaleAndSuffixedSheetBeforePlainOne()
	{
		// German matches German_Germany by language: its menu_German_Germany sheet is read.
		LoadMenu(SystemLanguage.German);
		Assert.Equal("Schließen", Localization.Get("close"));
		// Japanese matches nothing: the index's default English_USA, whose plain menu sheet is read.
		LoadMenu(SystemLanguage.Japanese);
		Assert.Equal("Close", Localization.Get("close"));
		Application.systemLanguage = SystemLanguage.English;
	}

	[Fact]
	public void MissingSheetKeepsErrorInHandleAndLoadingNeverFinishes()
	{
		TestHost.Reset();
		Resources.Register("external/localization/index", new TextAsset("{\"defaultLocale\":\"English_USA\",\"locales\":{\"English_USA\":{\"menu\":\"nosuch.json\"}}}"));
		TorviZa.Index index;
		new IndexResourcesLoader().Load("external/localization/index.json", out index);
		PlayerLoop.Step();
		var selection = new LocaleSelection();
		selection.BuildFrom(Locale.FromKeyName("English_USA"), index);
		SheetHandle sheets;
		new SheetResourcesLoader().Load(selection, out sheets);
		Assert.True(sheets.hasError);
		Assert.False(sheets.isValid);
		Assert.Contains("nosuch", sheets.error);

		Scenes.Load("menu");
		PlayerLoop.Run(3f);
		Assert.False(Localization.loadingFinished);
		Assert.Contains(Debug.logs, l => l.Contains("No fallback found for external/localization/nosuch"));
	}

	[Fact]
	public void WebLoadReadsIndexAndSheetsFromServer()
	{
		var files = new Dictionary<string, string>
		{
			["/loc/index.json"] = "{\"defaultLocale\":\"English_USA\",\"locales\":{\"English_USA\":{\"menu\":\"served_menu.json\"}}}",
			["/loc/served_menu.json"] = "{\"settings\":\"Served settings\"}",
		};
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		var listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		var server = new Thread(() =>
		{
			try
			{
				while (listener.IsListening)
				{
					HttpListenerContext context = listener.GetContext();
					string body;
					context.Response.StatusCode = files.TryGetValue(context.Request.Url.AbsolutePath, out body) ? 200 : 404;
					byte[] bytes = Encoding.UTF8.GetBytes(body ?? "");
					context.Response.OutputStream.Write(bytes, 0, bytes.Length);
					context.Response.Close();
				}
			}
			catch (HttpListenerException) { }
			catch (ObjectDisposedException) { }
		}) { IsBackground = true };
		server.Start();
		Environment.SetEnvironmentVariable("LOCALIZATION_URL", "http://127.0.0.1:" + port + "/loc/index.json");
		try
		{
			LoadMenu(SystemLanguage.English);
			UnityEngine.Object.FindObjectOfType<Localization>().ForceWebReload();
			RunUntilLoaded();
			Assert.True(Localization.loadingFinished);
			Assert.Equal("Served settings", Localization.Get("settings"));
			Assert.Equal("http://127.0.0.1:" + port + "/loc/", Localization.currentIndex.baseLocation);
		}
		finally
		{
			Environment.SetEnvironmentVariable("LOCALIZATION_URL", null);
			listener.Stop();
		}
	}
}
