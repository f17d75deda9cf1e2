using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene with nothing saved, the game's static state as it starts,
/// and what the game prints captured.
/// </summary>
public abstract class GameTest : IDisposable
{
	static readonly Type[] gameState = { typeof(AdConstants), typeof(ControllerScript), typeof(GameConstants), typeof(StoreItemsManagerScript),
		typeof(GameModeManager), typeof(MenuManager), typeof(GameBillingManager), typeof(IOS_StoreKitManagerScript) };
	readonly List<KeyValuePair<FieldInfo, object>> saved = new List<KeyValuePair<FieldInfo, object>>();
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected GameTest()
	{
		foreach (Type type in gameState)
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly)
					saved.Add(new KeyValuePair<FieldInfo, object>(field, field.GetValue(null)));
		Engine.NewScene();
		PlayerPrefs.DeleteAll();
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Engine.NewScene();
		Console.SetOut(console);
		foreach (var field in saved)
			field.Key.SetValue(null, field.Value);
	}

	protected string Printed { get { return output.ToString(); } }

	protected static bool IsOpen(string name)
	{
		return GameObject.Find(name) != null;
	}

	// The store stand-in never answers paid: a paid answer is raised from test code alone.
	protected static void AnswerPaid(string billingEvent, string key)
	{
		BillingHandlers(billingEvent).DynamicInvoke(key);
	}

	protected static Delegate BillingHandlers(string billingEvent)
	{
		return (Delegate)typeof(GameBillingManager).GetField(billingEvent, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
	}
}
