using strange.extensions.context.impl;
using UnityEngine;

namespace rot.main
{
	public partial class MainContext : SignalContext
	{
		public MainContext(MonoBehaviour view) : base(view)
		{
		}
	}
}
