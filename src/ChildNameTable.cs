/*
 * Keeps child name rows as a plain list with no ID index.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChildNameTable {
    public List<ChildNameConfig> nameList = new List<ChildNameConfig> ();
}
