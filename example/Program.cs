// Plays the engine's part for the character scene: makes the hero objects, adds the scene's
// component, and presses each object named on the command line.
using System;
using System.IO;
using Scenes;
using UnityEngine;

foreach (string hero in new string[] { "ThorInterface", "ThyraInterface", "MerlinInterface", "ElfInterface" }) {
    new GameObject(hero);
}
new GameObject("CharacterScene").AddComponent(typeof(CharacterSceneComponent));

foreach (string name in args) {
    GameObject obj = GameObject.Find(name);
    if (obj == null) {
        Console.WriteLine("No object named " + name);
    } else {
        obj.SendMessage("OnMouseDown");
    }
}

if (File.Exists("Device.dat")) {
    Console.WriteLine("Saved hero: " + (ButtonTypes)File.ReadAllBytes("Device.dat")[0]);
}
