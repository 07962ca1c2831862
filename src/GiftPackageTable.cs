/*
 * Keeps gift package rows as a list with no ID index.
 */
using System.Collections.Generic;
using UnityEngine;

public class GiftPackageTable
{
    public List<GiftPackageConfig> packgeList = new List<GiftPackageConfig>();
}
