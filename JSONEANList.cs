/*
 * Serializable holder for a list of JSONEan entries, which starts empty rather than null.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
public class JSONEANList {

    #region Attributes
    public List<JSONEan> Eans = new List<JSONEan>();
    #endregion

    #region Constructor
    public JSONEANList() {

    }
    #endregion
}
