/*
 * Two-phase configuration contract; both methods take the same string-keyed object dictionary.
 */
using System.Collections.Generic;

namespace Zaltarex.State
{
	public interface IConfigurable
	{
		void Init(Dictionary<string, object> config);

		void Reconfigure(Dictionary<string, object> config);
	}
}
