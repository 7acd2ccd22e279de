/*
 * Serializable record pairing a sprite collection's name and GUIDs with its sprite names, texture
 * GUIDs and version.
 */
using System;
using System.Xml.Serialization;

[System.Serializable]
public class tk2dSpriteCollectionIndex
{
	public string name;
	public string spriteCollectionGUID;
	public string spriteCollectionDataGUID;
	public string[] spriteNames;
	public string[] spriteTextureGUIDs;
	public int version;
}
