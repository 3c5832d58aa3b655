/*
 * Serializable record of five public fields, with sentinel defaults and a ToString that prints
 * every field for logging.
 */
using UnityEngine;
using System;

[Serializable]
public class JSONEan {

    #region Attributes
    public int ID;
    public int EC;
    public string PT;
    public string PI;
    public bool F;
    #endregion

    #region Constructor
    /// <summary>
    /// Integers start at -1 and strings empty, so unset numbers differ from a real zero.
    /// </summary>
    public JSONEan() {
        ID = -1;
        EC = -1;
        PT = string.Empty;
        PI = string.Empty;
        F = false;
    }
    #endregion

    #region  Overrides
    public override string ToString() {
        return string.Format("[ID: {0}, EC: {1}, PT: {2}, PI: {3}, F: {4}]", ID, EC, PT, PI, F);
    }
    #endregion
    
}
