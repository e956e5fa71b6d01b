/*
 * Runs in the editor too; applies the sorting layer, and sets the order only when depth is
 * nonzero.
 */
using UnityEngine;

[ExecuteInEditMode]
public class SetSortingLayer : MonoBehaviour
{
	public int depth;
	public string layer=string.Empty;
	
	private void Start()
	{
		renderer.sortingLayerName = layer;
		if(depth != 0){
			renderer.sortingOrder = depth;
		}
	}
	
	private void Update()
	{

	}
}
