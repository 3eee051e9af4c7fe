// Plays one round: the splash, the game and the touch examples, printing what the screen would show.
using System;
using UnityEngine;
using UnityEngine.UI;

// Plays a scripted session and prints the state the scripts leave behind. It runs the splash
// scene, then builds the game scene, moves the player, walks it into several named triggers and
// calls the player's handlers in order. Last it loads the touch scene and taps a cube and then
// empty space. Each Engine.Run lets simulated time pass so that Start, Update and coroutines run
// before the next step is taken.
Scenes.Splash();
Engine.Run(2);
Console.WriteLine("Scene: " + Application.loadedLevelName);

var player = Scenes.Game();
Engine.Run(0.5f);
player.hareketetti();
player.transform.position = new Vector3(0, 0, 3);
Engine.Run(0.5f);
Console.WriteLine("Zombie heads to " + GameObject.Find("zombi").GetComponent<NavMeshAgent>().destination);
player.durdu();
Scenes.Enter("anahtar");
Scenes.Enter("kapi1");
Console.WriteLine("Open door prompt: " + player.kapiacsor.active);
player.Kapiacolumlu();
Console.WriteLine("Key sprite: " + player.anahtari.GetComponent<Image>().sprite.name);
Scenes.Enter("korkuyeri");
Console.WriteLine("Scare: " + player.scarry.active);
Engine.Run(1);
player.alarmver();
Engine.Run(2);
Console.WriteLine("Alarm: " + player.alarmmenu.active);
player.alarmkapat();
Scenes.Enter("soruyeri");
player.bittisorucevap(1);
player.cevabıkontrolet();
Console.WriteLine("Won: " + player.kazandimenu.active);
Console.WriteLine(player.skor.GetComponent<Text>().text);
Console.WriteLine(player.enyuksekskor.GetComponent<Text>().text);

var cubes = Scenes.Touch();
Console.WriteLine("Scene: " + Application.loadedLevelName);
EasyTouch.Tap(0, new Vector2(0, 0), cubes[0]);
EasyTouch.Tap(1, new Vector2(40, 60), null);
Console.WriteLine("Cube: " + cubes[0].GetComponent<Renderer>().material.color);
var touch = GameObject.Find("marker(Clone)");
Console.WriteLine("Marker at " + touch.transform.position + ", finger " + touch.GetComponent<FingerTouch>().fingerId);
