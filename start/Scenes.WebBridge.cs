using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// The web page bridge in the menu scene: the page's Parameters object, the JSConsole, and the page's side of
/// Application.ExternalEval, which answers a JSRequest's code on its temporary object as GetUnity().SendMessage would.
/// </summary>
public static partial class Scenes
{
	static partial void Menu_WebBridge()
	{
		new GameObject(ParameterGetter.GAMEOBJECT_NAME).AddComponent<ParameterGetter>();
		SimpleConfigReader.directory = "Resources/";
		JSConsole console = new GameObject("JSConsole").AddComponent<JSConsole>();
		console.configFile = "jsconsole";
		console.toggleKeys = new KeyCode[0];
		Application.externalHandler = Page;

		// js SCRIPT: opens the console with its toggle key (if closed), types SCRIPT and evaluates it.
		Commands["js"] = args =>
		{
			if (!GUIRecorder.lastFrame.Any(c => c.text == "Evaluate"))
			{
				PlayerLoop.Step();
				KeyCode key = UnityEngine.Object.FindObjectOfType<JSConsole>().toggleKeys[0];
				Input.SetKey(key, true); PlayerLoop.Step(); Input.SetKey(key, false);
				PlayerLoop.Run(0.3f);
			}
			GUIRecorder.SetText(GUIRecorder.lastFrame.Last(c => c.kind == "TextField").text, string.Join(" ", args));
			GUIRecorder.Click("Evaluate");
			PlayerLoop.Step();
		};
		// query K=V&K=V: the page sends its query string to the JSReceiver object.
		Commands["query"] = args =>
		{
			GameObject.Find("JSReceiver").SendMessage(JSReceiver.RESPONSE_FUNCTION_NAME, args[0]);
			Console.WriteLine("parameters ready: " + ParameterGetter.ready);
		};
	}

	/// <summary>The page: evaluates the argument of the code's cb(...) call (a string literal or arithmetic) and
	/// sends the value to the object and method the code names.</summary>
	public static void Page(string code)
	{
		Match m = Regex.Match(code, @"var go = '([^']*)'; var fn = '([^']*)';.*\bcb\((.*)\);\s*\}\)\(\);$");
		if (!m.Success) return;
		string expr = m.Groups[3].Value.Trim(), answer;
		Match literal = Regex.Match(expr, @"^(['""])(.*)\1$");
		try { answer = literal.Success ? literal.Groups[2].Value : Convert.ToString(new DataTable().Compute(expr, ""), CultureInfo.InvariantCulture); }
		catch (Exception e) { Console.WriteLine("page: " + e.Message); return; }
		GameObject target = GameObject.Find(m.Groups[1].Value);
		if (target != null) target.SendMessage(m.Groups[2].Value, answer);
	}
}
