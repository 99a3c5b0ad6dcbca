/*
 * Parallax layer that slides within its own bounds as a position moves across the arena field.
 * Init measures the layer from its corner transforms and stores the field size and borders.
 * PositionUpdate turns the position into a 0..1 fraction along each axis and offsets the layer so
 * its opposite edge comes into view. On an axis where the view is at least as large as the layer,
 * it scales the layer up instead.
 */
using UnityEngine;

namespace App.Game
{
	public class ArenaBackgroundParallaxLayerV1 : ArenaBackgroundParallaxLayer 
	{
		[SerializeField] Transform[] parallaxLayerZeroCorners = new Transform[4]; 
		private Transform transForm;

		private float arenaFieldWidth;
		private float arenaFieldHeight;
    
		private float layerWidth;
		private float layerHeight;
    
		private float borderLeftX;
		private float borderDownY;
    
		private Vector3 position = new Vector3(0, 0, 2);
		private Vector3 scale = new Vector3(1, 1, 1);

	    public override void Init(float fieldWidth, float fieldHeight, float borderLeftX, float borderDownY)
		{
		    transForm = transform;
		    this.borderLeftX = borderLeftX;
			this.borderDownY = borderDownY;
		   
			arenaFieldWidth = fieldWidth;
			arenaFieldHeight = fieldHeight;

		    // Corners 0 and 1 give the width along x, and corners 0 and 2 give the height along z.
		    layerWidth = Mathf.Abs(parallaxLayerZeroCorners[0].position.x - parallaxLayerZeroCorners[1].position.x);
			layerHeight = Mathf.Abs(parallaxLayerZeroCorners[0].position.z - parallaxLayerZeroCorners[2].position.z);

		}
		
	    public override void PositionUpdate(Vector3 pos, Rect view)
	    {
		   float x = Mathf.Abs(pos.x - borderLeftX);
		    float xq = Mathf.Clamp01(x / arenaFieldWidth);
		    // Half of the amount by which the layer is wider than the view, which is the furthest
		    // the layer can slide each way.
		    float x0 = (layerWidth - view.width) / 2;

		    float z = Mathf.Abs(pos.z - borderDownY);
		    float zq = Mathf.Clamp01(z / arenaFieldHeight);
		    float z0 = (layerHeight - view.height) / 2;

	        float scaleTemp = 1;

		    // Example: layer width 30 and view width 20 give x0 = 5. At xq 0 the offset is 5, at
		    // 0.5 it is 0, and at 1 it is −5.
		    if (x0 > 0)
		        position.x = x0 * (1 - 2 * xq);
		    else
		    {
		        // Example: view width 40 gives x0 = −5 and a scale of 1.5, while position.x keeps
		        // its previous value. The larger of the two axis scales wins.
		        float x0s = 1 + Mathf.Abs(x0) * 0.1f;
		        scaleTemp = Mathf.Max(scaleTemp, x0s);
		    }

		    if (z0 > 0)
		        position.y = z0 * (1 - 2 * zq);
		    else
		    {
		        float z0s = 1 + Mathf.Abs(z0) * 0.1f;
		        scaleTemp = Mathf.Max(scaleTemp, z0s);
		    }

		    // position.z stays at its initial 2, and scaleTemp restarts at 1 on every call.
		    transForm.localPosition = position;
		    scale.y = scale.x = scaleTemp;

		    transForm.localScale = scale;
        }
    }
}
