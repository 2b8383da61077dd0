// Stand-in for the IxleLia platform SDK (the channel's native account SDK, reached by the game through its Unity
// plug-in): the sign-in dialog, the user centre and the game-entry report. Like the native SDK it answers through
// UnitySendMessage to the game object named at Init. The sign-in answers with the account the player typed into the
// dialog and a fresh session id, nothing more: it grants no privilege and checks no licence; the account is only
// checked by the game server (e-rating). While open, the sign-in dialog shows on the screen as the object
// IxleLiaLoginDialog with its input field Account, where the player types the account.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace IxleLia
{
	public static class IxleLiaSDK
	{
		static string s_listenerName;       // the game object that receives the SDK's answers
		static bool s_loginDialogOpen;
		static string s_typedAccount;       // typed into the sign-in dialog, not yet submitted
		static string s_account;            // the signed-in account, null when signed out
		static GameObject s_dialog;         // the sign-in dialog on the screen

		public static bool IsLoginDialogOpen { get { return s_loginDialogOpen; } }
		public static string Account { get { return s_account; } }

		public static void Init(string listenerName)
		{
			s_listenerName = listenerName;
		}

		// opens the sign-in dialog; it answers once the player has typed an account
		public static void Login()
		{
			s_loginDialogOpen = true;
			if (s_typedAccount != null) { Submit(); return; }
			if (s_dialog == null)
			{
				s_dialog = new GameObject("IxleLiaLoginDialog");
				InputField field = new GameObject("Account").AddComponent<InputField>();
				field.transform.SetParent(s_dialog.transform, false);
				field.onEndEdit.AddListener(() => TypeAccount(field.text));
			}
		}

		// the player types an account into the sign-in dialog and confirms it
		public static void TypeAccount(string account)
		{
			s_typedAccount = account ?? string.Empty;
			if (s_loginDialogOpen) Submit();
		}

		// the user centre: the signed-in player's page, where he may sign out; signed out, it is the sign-in dialog
		public static void UserCenter()
		{
			if (s_account == null)
			{
				Login();
			}
		}

		// the player signs out (or switches account) in the user centre
		public static void Logout()
		{
			if (s_account == null) return;
			s_account = null;
			SendToGame("OnLogout", string.Empty);
		}

		// the report of the player entering a game server
		public static void EnterGame(string serverID, string roleID, string roleName)
		{
			Debug.Log("IxleLia: enter game, server = " + serverID + ", role = " + roleID + " " + roleName + ", account = " + s_account);
		}

		static void Submit()
		{
			string account = s_typedAccount;
			s_typedAccount = null;
			s_loginDialogOpen = false;
			if (s_dialog != null) UnityEngine.Object.Destroy(s_dialog);
			s_dialog = null;
			if (account.Trim().Length == 0)
			{
				SendToGame("OnLoginFailed", "empty account");
				return;
			}
			s_account = account;
			SendToGame("OnLoginFinished", account + "|" + Guid.NewGuid().ToString("N"));
		}

		static void SendToGame(string method, string message)
		{
			GameObject listener = s_listenerName == null ? null : GameObject.Find(s_listenerName);
			if (listener == null)
			{
				Debug.LogWarning("IxleLia: no game object '" + s_listenerName + "' for " + method);
				return;
			}
			listener.SendMessage(method, message);
		}
	}
}
