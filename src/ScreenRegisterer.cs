/*
 * On activation, registers this screen with the interface manager and then closes it again.
 */
using UnityEngine;

public class ScreenRegisterer : InterfaceScreen {
    protected override void Activate() {
        InterfaceManager.Instance.RegisterScreen( this );
        InterfaceManager.Instance.CloseScreen( this );
    }
}
