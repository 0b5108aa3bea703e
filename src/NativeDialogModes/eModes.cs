/*
 * Declares eModes, an enum with two values: WEBVIEW_DIALOG_MODE and FAST_APP_SWITCH_SHARE_DIALOG.
 */
using UnityEngine;
using UnityEngine.UI;

using Facebook.MiniJSON;


namespace NativeDialogModes
{
	public enum eModes
	{
		WEBVIEW_DIALOG_MODE,
		FAST_APP_SWITCH_SHARE_DIALOG,
	};
}
