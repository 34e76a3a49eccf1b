/*
 * Records a drawn stroke in a LineRenderer, then gives it a polygon collider. UpdateLine seeds the
 * list on its first call; after that it adds a point only when the pointer has moved more than
 * 0.01 units from the last point. It sums the path in distance and adds no points once that sum
 * reaches 50, though distance keeps growing. GoToInitialPoint appends the points in reverse so the
 * path runs out and back, and DrawCollider offsets the two halves apart to give the polygon width.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Line : MonoBehaviour {

	public float colOffset;
	public float colOffset1;
	private float valueX ; // value for offset
	private float valueY ; // value for offset
	public LineRenderer lineRender;
	public PolygonCollider2D polyCol;
	public Vector2 pointVector;
	public Vector2 endPoint;
	private List<Vector2> points;
	public float distance;
	public bool isMaxLength ;

	public void UpdateLine(Vector2 mousePos)
	{
		if(points == null)
		{
			points = new List<Vector2>();
			setPoint(mousePos);
			return;
		}
			
		if(Vector2.Distance(points.Last(),mousePos)>.01f)
		{
			distance = distance + Vector2.Distance (points.Last (), mousePos);
			if(distance <50f)
			{
				setPoint(mousePos);
			}

		} 
	}

	private void setPoint(Vector2 point)
	{
		points.Add(point); // A list in which value is feeded every time 
		endPoint = point;
		lineRender.positionCount = points.Count; // used to count how many points we have inputed
		lineRender.SetPosition(points.Count -1,point);
	}

	public void GoToInitialPoint()
	{
		for (int i = points.Count; i > 0; i--) {
			pointVector = points [i - 1];
			AddColliderPoint (pointVector);
		}
		DrawCollider ();

	}
	private  void AddColliderPoint(Vector2 point)
	{
		points.Add(point);
	}

	private void DrawCollider()
	{
		for (int i = 0; i < points.Count-1; i++) {

			// With 3 drawn points the list holds 6: indices 0 to 3 (i <= 6/2) move up and right,
			// index 4 moves down and left, and the final index 5 is never shifted.
			if (i <= (points.Count/2)) {
				
				valueX = points [i].x + 0.06f;
				valueY = points [i].y + 0.07f;
			} else {

				valueX = points [i].x - 0.06f;
				valueY = points [i].y - 0.1f;


			}
		
			points [i] = new Vector2(valueX ,valueY);
			polyCol.points = points.ToArray ();
		}
 
	}
}
