// Stand-in for the Google Play Games plug-in (GooglePlayGames): sign-in, leaderboard and
// achievements, kept in memory for the run. No account is chosen here until the player signs in
// once; the boards it would show on the phone are printed.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        bool conectado;
        readonly Dictionary<string, long> puntajes = new Dictionary<string, long>();
        readonly List<string> logros = new List<string>();

        public static PlayGamesPlatform Instance { get; private set; }

        /// <summary>
        /// Makes a new, signed-out platform the active one, unless one already is.
        /// </summary>
        public static PlayGamesPlatform Activate()
        {
            if (!(Social.Active is PlayGamesPlatform))
            {
                Instance = new PlayGamesPlatform();
                Social.Active = Instance;
            }
            return Instance;
        }

        public ILocalUser localUser => this;

        public bool authenticated => conectado;

        public void Authenticate(Action<bool> callback)
        {
            conectado = true;
            Console.WriteLine("Play Games: signed in");
            callback(true);
        }

        /// <summary>
        /// A silent sign-in only answers whether the player has signed in before.
        /// </summary>
        public void Authenticate(Action<bool> callback, bool silent)
        {
            if (silent)
            {
                callback(conectado);
            }
            else
            {
                Authenticate(callback);
            }
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (conectado && (!puntajes.ContainsKey(board) || puntajes[board] < score))
            {
                puntajes[board] = score;
            }
            callback(conectado);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (conectado && progress >= 100 && !logros.Contains(achievementID))
            {
                logros.Add(achievementID);
            }
            callback(conectado);
        }

        public void ShowLeaderboardUI(string board)
        {
            Console.WriteLine("Leaderboard " + board + ": " + (puntajes.ContainsKey(board) ? puntajes[board].ToString() : "no score"));
        }

        public void ShowAchievementsUI()
        {
            Console.WriteLine("Achievements: " + (logros.Count > 0 ? string.Join(", ", logros) : "none"));
        }
    }
}
