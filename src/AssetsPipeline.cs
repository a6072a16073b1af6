/*
 * Reads lines of three integers (id, width, height), skipping blank and # lines, and fills
 * animInfo and sprites indexed by id. Awake sets instance; ids never listed stay null in both
 * arrays.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// The art is missing: each animation listed in Resources/Sprites.txt is one frame of a blank placeholder sprite named after its id.
public class AssetsPipeline : MonoBehaviour
{
	public static AssetsPipeline instance;

	public _Info[][] animInfo;
	public VSTEXTURE2D[] sprites;

	void Awake()
	{
		instance = this;
		List<int[]> entries = new List<int[]>();
		int last = 0;
		foreach (string line in ((TextAsset)Resources.Load("Sprites")).text.Split('\n'))
		{
			if (line.Length == 0 || line.StartsWith("#"))
			{
				continue;
			}
			int[] entry = Array.ConvertAll(line.Split(' '), int.Parse);
			entries.Add(entry);
			last = Math.Max(last, entry[0]);
		}
		// Sized to the largest id plus one, so ids 3 and 7 give 8 slots.
		animInfo = new _Info[last + 1][];
		sprites = new VSTEXTURE2D[last + 1];
		foreach (int[] entry in entries)
		{
			int id = entry[0];
			Texture2D texture = new Texture2D(entry[1], entry[2]);
			texture.name = id.ToString();
			sprites[id] = new VSTEXTURE2D { width = entry[1], height = entry[2], name = texture.name, texture = texture, T = 255 };
			// VRam points back at the same id, so NorriliaSprite finds sprites[id]; the detection
			// box is the sprite's size.
			animInfo[id] = new _Info[] { new _Info { OnOff = 1, VRam = (short)id, Transparence = 255, DetectionX2 = (short)entry[1], DetectionY2 = (short)entry[2] } };
		}
	}
}
