/*
 * Tests of the page bridge in the menu scene. Console commands go to the page as scripts and their
 * answers are drawn; cancelled and completed requests leave no child under JSRequests; a query
 * string sent to JSReceiver is parsed into ParameterGetter's private dictionary; and JSConsole
 * opens only on the keys listed in its config file.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The page bridge (JSRequest / JSReceiver), the page's query and the JSConsole.</summary>
public class WebBridgeTests
{
	static bool Drawn(string text) { return GUIRecorder.lastFrame.Any(c => c.text == text); }

	[Fact]
	public void ConsoleScriptGoesToThePageAndItsAnswerComesBack()
	{
		TestHost.Load("menu");
		// The page fails on the first script and never answers it: the next one cancels it
		Scenes.Commands["js"](new[] { "1/0)" });
		PlayerLoop.Step();
		// The second script's answer, 42, is drawn, "completingevaluation" is logged, and no
		// request object is left under JSRequests.
		Scenes.Commands["js"](new[] { "6*7" });
		PlayerLoop.Step();
		Assert.True(Drawn("42"));
		Assert.Contains("completingevaluation", Debug.logs);
		Assert.Equal(0, GameObject.Find("JSRequests").transform.childCount);
	}

	[Fact]
	public void CancelStopsARequestTheSilentPageNeverAnswersAndFreesItsObject()
	{
		TestHost.Load("menu");
		string sent = null;
		// Captures the code a request hands to the page, so the test acts as a page that never
		// answers.
		Application.externalHandler = code => sent = code;
		var req = new RawJSRequest("'x'");
		bool completed = false, cancelled = false;
		req.onComplete += r => completed = true;
		req.onCancelled += r => cancelled = true;
		req.Start();
		PlayerLoop.Step();
		Assert.Contains("cb('x');", sent);
		// After Cancel and three frames, only onCancelled has fired, the state is CANCELLED, and
		// the request's object is removed.
		req.Cancel();
		PlayerLoop.RunFrames(3);
		Assert.True(cancelled);
		Assert.False(completed);
		Assert.Equal(RequestState.CANCELLED, req.state);
		Assert.Equal(0, GameObject.Find("JSRequests").transform.childCount);
	}

	[Fact]
	public void ThePagesQueryIsParsedIntoParameters()
	{
		TestHost.Load("menu");
		// "novalue" has no "=" and is dropped. The cdn_url value keeps its "://" and is stored
		// under Parameters.WEB_CONTENT_DIR.
		GameObject.Find("JSReceiver").SendMessage(JSReceiver.RESPONSE_FUNCTION_NAME, "language=de&novalue&cdn_url=http://cdn.example/");
		Assert.True(ParameterGetter.ready);
		var parameters = (System.Collections.Generic.Dictionary<string, string>)typeof(ParameterGetter).GetField("_parameters", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
		Assert.Equal("de", parameters[Parameters.LANGUAGE]);
		Assert.Equal("http://cdn.example/", parameters[Parameters.WEB_CONTENT_DIR]);
		Assert.False(parameters.ContainsKey("novalue"));
	}

	[Fact]
	public void ConsoleOpensOnlyOnTheKeysOfEveryEntryItsConfigNames()
	{
		string file = Path.Combine(Application.dataPath, "Resources", "jsconsole_two_entries.txt");
		// Two [[keys]] lines; the scene runs two frames to read the file before it is deleted. F1
		// is not listed and opens nothing, while BackQuote opens the console.
		File.WriteAllText(file, "[[keys]]: BackQuote\n[[keys]]: F2\n");
		TestHost.Reset();
		Scenes.Load("menu");
		Object.FindObjectOfType<JSConsole>().configFile = "jsconsole_two_entries";
		PlayerLoop.Step();
		PlayerLoop.Step();
		File.Delete(file);
		Assert.Equal(new[] { KeyCode.BackQuote, KeyCode.F2 }, Object.FindObjectOfType<JSConsole>().toggleKeys);
		Input.SetKey(KeyCode.F1, true); PlayerLoop.Step(); Input.SetKey(KeyCode.F1, false);
		PlayerLoop.Run(0.5f);
		Assert.False(Drawn("Evaluate"));
		Input.SetKey(KeyCode.BackQuote, true); PlayerLoop.Step(); Input.SetKey(KeyCode.BackQuote, false);
		PlayerLoop.Run(0.5f);
		Assert.True(Drawn("Evaluate"));
	}
}
