// Does the Unity player's part and no more: creates the Menu, calls Start once, then plays one
// frame, one second long, for each line of standard input.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

var menu = new Menu { cam1 = new Camera(), cam2 = new Camera(), logo = new Texture(), font = new GUISkin() };
void Call (string name) => typeof(Menu).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, null);
Call("Start");
var screen = Console.Out;
string line;
while ((line = Console.ReadLine()) != null) {
	Time.time += 1.0f;
	// A line is the button clicked in this frame, or "carrot": the scene's carrot pick-up.
	if (line == "carrot") Menu.nbColect++;
	Console.WriteLine("-- " + Menu.getState() + (menu.cam1.enabled ? " cam1" : "") + (menu.cam2.enabled ? " cam2" : ""));
	Call("Update");
	// Unity calls OnGUI more than once a frame: the repaint, which draws, then the click's event,
	// which draws nothing.
	GUI.click = null;
	Call("OnGUI");
	GUI.click = line;
	Console.SetOut(TextWriter.Null);
	Call("OnGUI");
	Console.SetOut(screen);
}
