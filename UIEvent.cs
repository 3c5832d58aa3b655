/*
 * Event class whose barcode scanner open and close methods only write a debug log line naming the
 * action.
 */
using UnityEngine;
using ZXing.QrCode;
using Logger;

public class UIEvent : BaseEvent {

    #region Constructor
    public UIEvent() {

    }
    #endregion

    #region Public
    public void OpenBarcodeScanner() {
        Log.PRO.PrintDebug("OpenBarcodeScanner");
    }

    public void CloseBarcodeScanner() {
        Log.PRO.PrintDebug("CloseBarcodeScanner");
    }
    #endregion

}
