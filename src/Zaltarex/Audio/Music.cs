/*
 * Lists the music tracks; Normal is the only one and the default.
 */
using UnityEngine;

namespace Zaltarex.Audio
{
	public enum Music
	{
		Normal
	}
}
