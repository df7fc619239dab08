/*
 * Serializable pair of a texture and its matching normal map.
 */
using System;
using UnityEngine;

[Serializable]
public struct MatAndNormals
{
    public Texture2D texture;
    public Texture2D normals;
}
