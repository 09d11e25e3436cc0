/*
 * Tests that drive the localization pipeline through a simulated host. Each test resets the host,
 * loads a scene and steps the player loop until Localization.loadingFinished is set, then checks
 * the strings that Localization.Get returns. The strings come from Resources, from an index chosen
 * through the current culture or ChangeLanguage, or from a small HTTP server that LOCALIZATION_URL
 * points to. CultureInfo.CurrentCulture and the environment variable are shared with later tests,
 * so tests that change them set them back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using TorviZa;
using UnityEngine;
using Xunit;

/// <summary>The TorviZa pipeline behind Localization.Get, from Resources and from a served index.</summary>
public class LocalizationTests
{
	/// <summary>The menu on a machine whose current culture is the one named (the OS language comes from it).</summary>
	static void LoadMenu(string culture)
	{
		// Resetting first and setting the culture before Scenes.Load lets one test call this twice
		// and have the second load start from the new culture.
		TestHost.Reset();
		CultureInfo.CurrentCulture = new CultureInfo(culture);
		Scenes.Load("menu");
		RunUntilLoaded();
	}

	static void RunUntilLoaded()
	{
		// Gives up silently after 200 frames, so callers still assert the finished flag or a
		// loaded string themselves.
		for (int i = 0; i < 200 && !Localization.loadingFinished; i++) PlayerLoop.Step();
	}

	[Fact]
	public void ResourcesLoadAnswersAndChangeLanguageReloads()
	{
		LoadMenu("en-US");
		Assert.True(Localization.loadingFinished);
		Assert.Equal("Settings", Localization.Get("settings"));
		Assert.Equal("Skip", Localization.Get("skip"));

		UnityEngine.Object.FindObjectOfType<Localization>().ChangeLanguage(Locale.FromKeyName("German_Germany"));
		// ChangeLanguage clears the flag at once, so the reload must be pumped before Get returns
		// the German strings.
		Assert.False(Localization.loadingFinished);
		RunUntilLoaded();
		Assert.Equal("Einstellungen", Localization.Get("settings"));
		Assert.Equal("Überspringen", Localization.Get("skip"));
	}

	[Fact]
	public void OsLocaleTakesClosestLocaleAndSuffixedSheetBeforePlainOne()
	{
		// German matches German_Germany by language: its menu_German_Germany sheet is read.
		LoadMenu("de-DE");
		Assert.Equal("Schließen", Localization.Get("close"));
		// Japanese matches nothing: the index's default English_USA, whose plain menu sheet is read.
		LoadMenu("ja-JP");
		Assert.Equal("Close", Localization.Get("close"));
		// Puts the culture back so later code on this thread does not inherit ja-JP.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
	}

	[Fact]
	public void CustomLocaleTakesTheClosestLocaleOfTheIndexElseTheErrorStaysInTheHandle()
	{
		// English_Germany is not in the index: the closest, English_USA, is loaded
		LoadMenu("de-DE");
		UnityEngine.Object.FindObjectOfType<Localization>().ChangeLanguage(Locale.FromKeyName("English_Germany"));
		RunUntilLoaded();
		Assert.Equal("Settings", Localization.Get("settings"));

		// Nothing is close to English_USA in an index whose default is not among its locales
		TestHost.Reset();
		// Replaces the shipped index with one whose only locale is German_Germany.
		Resources.Register("external/localization/index", new TextAsset("{\"defaultLocale\":\"English_USA\",\"locales\":{\"German_Germany\":{\"menu\":\"menu.json\"}}}"));
		Scenes.Load("menu");
		RunUntilLoaded();
		UnityEngine.Object.FindObjectOfType<Localization>().ChangeLanguage(Locale.FromKeyName("English_USA"));
		// A fixed run is used instead of RunUntilLoaded because this load is expected never to
		// finish. The failure shows up only as a log line.
		PlayerLoop.Run(0.5f);
		Assert.Contains("Localization: no locale. Locale English_USA has no match in the index", Debug.logs);
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
	}

	[Fact]
	public void MissingSheetKeepsErrorInHandleAndLoadingNeverFinishes()
	{
		TestHost.Reset();
		// The index names a sheet file, nosuch.json, that is not registered.
		Resources.Register("external/localization/index", new TextAsset("{\"defaultLocale\":\"English_USA\",\"locales\":{\"English_USA\":{\"menu\":\"nosuch.json\"}}}"));
		TorviZa.Index index;
		// The loaders are called directly, outside any scene, with one loop step between loading
		// the index and using it.
		new IndexResourcesLoader().Load("external/localization/index.json", out index);
		PlayerLoop.Step();
		var selection = new LocaleSelection();
		selection.BuildFrom(Locale.FromKeyName("English_USA"), index);
		SheetHandle sheets;
		// The sheet failure is visible as soon as Load returns, with no step needed: hasError is
		// true and isValid is false.
		new SheetResourcesLoader().Load(selection, out sheets);
		Assert.True(sheets.hasError);
		Assert.False(sheets.isValid);
		Assert.Contains("nosuch", sheets.error);

		Scenes.Load("menu");
		// The same index through the scene still leaves loading unfinished after 3 s, and the log
		// names the missing sheet path without its extension.
		PlayerLoop.Run(3f);
		Assert.False(Localization.loadingFinished);
		Assert.Contains(Debug.logs, l => l.Contains("No fallback found for external/localization/nosuch"));
	}

	/// <summary>Serves the files (path -> body; 404 for others) from 127.0.0.1; root is "http://127.0.0.1:PORT/".</summary>
	static HttpListener Serve(Dictionary<string, string> files, out string root)
	{
		// Port 0 makes the OS pick a free loopback port. The probe is stopped so that HttpListener
		// can take that port.
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
		probe.Stop();
		var listener = new HttpListener();
		listener.Prefixes.Add(root);
		listener.Start();
		var server = new Thread(() =>
		{
			try
			{
				while (listener.IsListening)
				{
					// GetContext blocks. Stopping the listener makes it throw one of the two
					// caught exceptions, which ends the thread quietly.
					HttpListenerContext context = listener.GetContext();
					string body;
					// Lookup uses the URL's AbsolutePath, so keys must start with "/" and include
					// any folder. For an unknown path, body stays null and an empty 404 is
					// written.
					context.Response.StatusCode = files.TryGetValue(context.Request.Url.AbsolutePath, out body) ? 200 : 404;
					byte[] bytes = Encoding.UTF8.GetBytes(body ?? "");
					context.Response.OutputStream.Write(bytes, 0, bytes.Length);
					context.Response.Close();
				}
			}
			catch (HttpListenerException) { }
			catch (ObjectDisposedException) { }
		}) { IsBackground = true };
		// The thread is a background thread, so it does not keep the test process alive.
		server.Start();
		return listener;
	}

	[Fact]
	public void WebLoadReadsIndexAndSheetsFromServer()
	{
		var files = new Dictionary<string, string>
		{
			["/loc/index.json"] = "{\"defaultLocale\":\"English_USA\",\"locales\":{\"English_USA\":{\"menu\":\"served_menu.json\"}}}",
			["/loc/served_menu.json"] = "{\"settings\":\"Served settings\"}",
		};
		HttpListener listener = Serve(files, out string root);
		Environment.SetEnvironmentVariable("LOCALIZATION_URL", root + "loc/index.json");
		try
		{
			LoadMenu("en-US");
			UnityEngine.Object.FindObjectOfType<Localization>().ForceWebReload();
			RunUntilLoaded();
			Assert.True(Localization.loadingFinished);
			Assert.Equal("Served settings", Localization.Get("settings"));
			// The base location is the index URL without its file name: root + "loc/index.json"
			// gives root + "loc/".
			Assert.Equal(root + "loc/", Localization.currentIndex.baseLocation);
		}
		finally
		{
			// Cleared so that later tests load from Resources again.
			Environment.SetEnvironmentVariable("LOCALIZATION_URL", null);
			listener.Stop();
		}
	}

	[Fact]
	public void FailedWebIndexKeepsTheLoadersAndTheShippedIndexLoadsGermanFromTheWeb()
	{
		// The game's own localization folder, served
		HttpListener listener = Serve(Directory.GetFiles(Path.Combine(Resources.folder, Localization.RESOURCES_PATH)).ToDictionary(f => "/" + Path.GetFileName(f), File.ReadAllText), out string root);
		try
		{
			LoadMenu("en-US");
			Localization localization = UnityEngine.Object.FindObjectOfType<Localization>();
			Environment.SetEnvironmentVariable("LOCALIZATION_URL", root + "nosuch/index.json");
			localization.ForceWebReload();
			PlayerLoop.Step();
			// A failed web index is logged after one step. The earlier loaders stay in use, which
			// is why German still loads right after.
			Assert.Contains(Debug.logs, l => l.StartsWith("Localization: no index."));
			localization.ChangeLanguage(Locale.FromKeyName("German_Germany"));
			RunUntilLoaded();
			Assert.Equal("Einstellungen", Localization.Get("settings"));

			Environment.SetEnvironmentVariable("LOCALIZATION_URL", root + "index.json");
			localization.ForceWebReload();
			RunUntilLoaded();
			// After a successful web reload, a language change resolves against the served index,
			// whose base location is the server root.
			localization.ChangeLanguage(Locale.FromKeyName("German_Germany"));
			RunUntilLoaded();
			Assert.Equal(root, Localization.currentIndex.baseLocation);
			Assert.Equal("Überspringen", Localization.Get("skip"));
		}
		finally
		{
			Environment.SetEnvironmentVariable("LOCALIZATION_URL", null);
			listener.Stop();
		}
	}
}
