/*
 * Exposes the edges, size, bounds and anchor points computed by LocationBase as public read-only
 * properties, each forwarding to a base member with no extra logic. Position builds on those
 * anchors: it picks the one matching a compass-style angle and pushes it outward by an offset, so
 * callers can place something beside the shape.
 */
using UnityEngine;

public class LocationComponent : LocationBase {

    #region Properties

    public float Left {
        get {
            return getLeft;
        }
    }

    public float Top {
        get {
            return getTop;
        }
    }

    public float Right {
        get {
            return getRight;
        }
    }

    public float Bottom {
        get {
            return getBottom;
        }
    }

    public float Width {
        get {
            return getWidth;
        }
    }

    public float Height {
        get {
            return getHeight;
        }
    }

    public Rect Bounds {
        get {
            return getBounds;
        }
    }

    public Rect AbsoluteBounds {
        get {
            return getAbsoluteBounds;
        }
    }

    public Vector2 Centre {
        get {
            return getCentrePoint;
        }
    }

    public Vector2 LeftCentre {
        get {
            return getLeftCentrePoint;
        }
    }

    public Vector2 RightCentre {
        get {
            return getRightCentrePoint;
        }
    }

    public Vector2 TopCentre {
        get {
            return getTopCentrePoint;
        }
    }

    public Vector2 BottomCentre {
        get {
            return getBottomCentrePoint;
        }
    }

    public Vector2 TopLeft {
        get {
            return getTopLeftPoint;
        }
    }

    public Vector2 TopRight {
        get {
            return getTopRightPoint;
        }
    }

    public Vector2 BottomLeft {
        get {
            return getBottomLeft;
        }
    }

    public Vector2 BottomRight {
        get {
            return getBottomRight;
        }
    }

    #endregion

    /// <summary>
    /// Angles run clockwise from 0 at the top in steps of 45, and y grows toward the top, since top
    /// anchors add the offset to y. Only the eight listed multiples of 45 match; any other angle,
    /// including 360 or -90, falls through and returns Vector2.zero. A negative offset moves the
    /// point inward instead.
    /// </summary>
    public Vector2 Position(int angle, float offset) {
        Vector2 pos = Vector2.zero;

        switch (angle) {
            // For example, a top centre at (50, 100) with offset 5 yields (50, 105).
            case 0:     pos = TopCentre;
                pos.y += offset;
                break;

            case 45:    pos = TopRight;
                pos.x += offset; pos.y += offset;
                break;

            case 90:    pos = RightCentre;
                pos.x += offset;
                break;

            // Bottom-right moves right and down, so with offset 10 a corner at (100, 0) gives
            // (110, -10).
            case 135:   pos = BottomRight;
                pos.x += offset; pos.y -= offset;
                break;

            case 180:   pos = BottomCentre;
                pos.y -= offset;
                break;

            case 225:   pos = BottomLeft;
                pos.x -= offset; pos.y -= offset;
                break;

            case 270:   pos = LeftCentre;
                pos.x -= offset;
                break;

            case 315:   pos = TopLeft;
                pos.x -= offset; pos.y += offset;
                break;
        }

        return pos;
    }
}
