// Stand-in for Unity's time, input, screen, saved data and application (UnityEngine). The start
// and the tests set the input and the screen (ejeHorizontal, toques, width); PlayerPrefs live in
// memory for the run.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>
        /// The fixed step inside FixedUpdate; scaled time elsewhere.
        /// </summary>
        public static float deltaTime { get; internal set; }

        public static float time => (float)Motor.tiempo;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        public static float ejeHorizontal;
        public static readonly List<Touch> toques = new List<Touch>();

        public static int touchCount => toques.Count;

        public static float GetAxis(string axisName)
        {
            return axisName == "Horizontal" ? ejeHorizontal : 0;
        }

        public static Touch GetTouch(int index)
        {
            return toques[index];
        }
    }

    public static class Screen
    {
        public static int width;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> datos = new Dictionary<string, object>();

        public static bool HasKey(string key) => datos.ContainsKey(key);
        public static int GetInt(string key) => datos.TryGetValue(key, out object v) ? (int)v : 0;
        public static string GetString(string key) => datos.TryGetValue(key, out object v) ? (string)v : "";
        public static void SetInt(string key, int value) => datos[key] = value;
        public static void SetString(string key, string value) => datos[key] = value;
        public static void DeleteAll() => datos.Clear();
    }

    public static class Application
    {
        /// <summary>
        /// Set once Quit has run: the run is over.
        /// </summary>
        public static bool terminada;

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            terminada = true;
        }
    }
}
