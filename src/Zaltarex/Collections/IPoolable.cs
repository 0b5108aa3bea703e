/*
 * Contract for pooled objects: Activate takes any number of parameters and returns an int, and
 * ReturnSelf gives the object back.
 */
using UnityEngine;

namespace Zaltarex.Collections
{
	public interface IPoolable
	{
		int Activate(params object[] activateParams);
        
        void ReturnSelf();
	}
}
