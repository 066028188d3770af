/*
 * Derives an element's edges, size and anchor points from the world rectangle that
 * Utilities.ObjectDimentions gives for its game object, where x is the left edge and y the top
 * edge. Every property recomputes from that rectangle on each read, so the values follow the
 * object as it moves.
 */
using UnityEngine;

/// <summary>
/// Edges, size and anchor points of the element's sprite in world units, y upward.
/// </summary>
public class LocationBase : MonoBehaviour {

    /// <summary>
    /// Not cached, so each property read calls Utilities.ObjectDimentions again.
    /// </summary>
    private Rect mDimensions { get { return Utilities.ObjectDimentions(gameObject); } }

    protected float getLeft { get { return mDimensions.x; } }
    protected float getTop { get { return mDimensions.y; } }
    protected float getWidth { get { return mDimensions.width; } }
    protected float getHeight { get { return mDimensions.height; } }
    protected float getRight { get { return getLeft + getWidth; } }
    /// <summary>
    /// y grows upward and y holds the top edge, so the bottom lies below it: top 4 and height 2
    /// give bottom 2.
    /// </summary>
    protected float getBottom { get { return getTop - getHeight; } }

    /// <summary>
    /// Same size as getAbsoluteBounds but with its origin at (0, 0), so it holds only the width and
    /// height.
    /// </summary>
    protected Rect getBounds { get { return new Rect(0, 0, getWidth, getHeight); } }
    protected Rect getAbsoluteBounds { get { return mDimensions; } }

    /// <summary>
    /// With x 0, y 4, width 4 and height 2, the centre is (0 + 2, 4 - 1) = (2, 3).
    /// </summary>
    protected Vector2 getCentrePoint { get { return new Vector2(getLeft + getWidth / 2, getTop - getHeight / 2); } }
    protected Vector2 getLeftCentrePoint { get { return new Vector2(getLeft, getCentrePoint.y); } }
    protected Vector2 getRightCentrePoint { get { return new Vector2(getRight, getCentrePoint.y); } }
    protected Vector2 getTopCentrePoint { get { return new Vector2(getCentrePoint.x, getTop); } }
    protected Vector2 getBottomCentrePoint { get { return new Vector2(getCentrePoint.x, getBottom); } }
    protected Vector2 getTopLeftPoint { get { return new Vector2(getLeft, getTop); } }
    protected Vector2 getTopRightPoint { get { return new Vector2(getRight, getTop); } }
    protected Vector2 getBottomLeft { get { return new Vector2(getLeft, getBottom); } }
    protected Vector2 getBottomRight { get { return new Vector2(getRight, getBottom); } }
}
