/*
 * Serializable product record holding a name, an id and whether the product is consumable.
 */
using System;
using UnityEngine;

namespace Sdkbox
{
    [Serializable]
    public struct ProductDescription {
        public string name;
        public string id;
        public bool consumable;
    }
}
