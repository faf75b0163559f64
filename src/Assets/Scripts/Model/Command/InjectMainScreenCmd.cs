/*
 * Ensures a MainScreenView is bound under the name "MainPanel". If that named binding is missing
 * or yields no instance, any stale binding is removed and the injected view is bound as a value
 * under the name; a working binding is left as it is.
 */
using rot.main.view;
using strange.extensions.command.impl;
using UnityEngine;

public class InjectMainScreenCmd : Command
{
    [Inject]
    public MainScreenView view { get; set; }

    public override void Execute()
    {
        bool isError = false;
        string mapping = "MainPanel";

        #region Validate
        if (injectionBinder.GetBinding<MainScreenView>(mapping) == null
        || injectionBinder.GetInstance<MainScreenView>(mapping) == null)
            isError = true;
        #endregion

        if (isError)
        {
            if (injectionBinder.GetBinding<MainScreenView>(mapping) != null)
                injectionBinder.Unbind<MainScreenView>(mapping);
            injectionBinder.Bind<MainScreenView>().ToValue(view).ToName(mapping);
        }
    }
}
