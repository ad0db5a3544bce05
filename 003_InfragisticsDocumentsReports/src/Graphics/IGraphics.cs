using Infragistics.Documents.Reports.Graphics;

namespace Infragistics.Documents.Reports.Graphics
{
	/// <summary>
	/// Defines methods and properties that enable drawing of operations into 
	/// physical or virtual device such as printer, display or file.
	/// </summary>
	internal interface IGraphics
	{
        #region Public Properties

        /// <summary>
        /// Gets or sets the current font to be used for drawing string operations.
        /// </summary>
        Font Font { get; set; }

        /// <summary>
        /// Gets or sets the current brush to be used for fill operations.
        /// </summary>
        Brush Brush { get; set; }		

        /// <summary>
        /// Gets or sets the current pen to be used for stroke operations.
        /// </summary>
        Pen Pen { get; set; }

        /// <summary>
        /// Gets the current font metrics.
        /// </summary>
        FontMetrics FontMetrics { get; }

        /// <summary>
        /// Gets the current matrix.
        /// </summary>
        Matrix Transformation { get; }
        
        /// <summary>
        /// Gets <see cref="bool"/> indicating whether a hyperlink has been started.
        /// </summary>
        bool HyperlinkStarted { get; }

        /// <summary>
        /// Gets <see cref="bool"/> indicating whether a hyperlink has been paused.
        /// </summary>
        bool HyperlinkPaused { get; }
        
        /// <summary>
        /// Gets or sets the text position to be used for drawing string operations.
        /// </summary>
        Point TextPosition { get; set; }

        /// <summary>
        /// Gets or sets the extra character spacing.
        /// </summary>
        float CharSpacing { get; set; }

        /// <summary>
        /// Gets or sets value indicating whether the alternate fill mode is used.
        /// </summary>
        bool AlternateFill { get; set; }
        
        #endregion // Public properties

        #region Public Methods

        /// <summary>
        /// Save clipping rectangle.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        void SaveClip( float x, float y, float width, float height );

        /// <summary>
        /// Restore the clipping rectangle to the state before calling <see cref="SaveClip"/> method or the underlying clipping mechanism.
        /// </summary>
        void RestoreClip( );

        /// <summary>
        /// Save the current state.
        /// </summary>
        void SaveState( );

        /// <summary>
        /// Restore state of graphics to the state before calling <see cref="SaveState"/> method or the initial state of the underlying graphics object.
        /// </summary>
        void RestoreState( );
        
        /// <summary>
        /// Transforms the current matrix with a new one.
        /// </summary>
        /// <param name="matrix">The matrix to be multiplied with the current one.</param>
        void Transform( Matrix matrix );

        /// <summary>
        /// Moves the origin of the coordinate system for a specified amount.
        /// </summary>
        /// <param name="offsetX">Amount to translate horizontally.</param>
        /// <param name="offsetY">Amount to translate vertically.</param>
        void Translate( float offsetX, float offsetY );

        /// <summary>
        /// Rotates the origin of the coordinate system.
        /// </summary>
        /// <param name="centerX">Center to rotate horizontally.</param>
        /// <param name="centerY">Center to rotate vertically.</param>
        /// <param name="angle">Angle to rotate.</param>
        void Rotate( float centerX, float centerY, float angle );

        /// <summary>
        /// Scales the current coordinate system.
        /// </summary>
        /// <param name="scaleX">Scale amount horizontally.</param>
        /// <param name="scaleY">Scale amount vertically.</param>
        void Scale( float scaleX, float scaleY );

        /// <summary>
        /// Shears the current coordinate system.
        /// </summary>
        /// <param name="shearX">Shear amount horizontally.</param>
        /// <param name="shearY">Shear amount vertically.</param>
        void Shear( float shearX, float shearY );

        /// <summary>
        /// Skew the origin of the coordinate system.
        /// </summary>
        /// <param name="skewX">Skew angle to rotate horizontally.</param>
        /// <param name="skewY">Skew angle to rotate vertically.</param>
        void Skew( float skewX, float skewY );
        
        /// <summary>
        /// Starts a hyperlink.
        /// </summary>
        /// <param name="reference">The reference name of the hyperlink.</param>
        void StartHyperlink( string reference );

        /// <summary>
        /// Starts a hyperlink.
        /// </summary>
        /// <param name="pageIndex">The index of the page where the hyperlink will refer to.</param>
        /// <param name="x">Destination X coordinate on the page where the hyperlink will refer to (in points).</param>
        /// <param name="y">Destination Y coordinate on the page where the hyperlink will refer to (in points).</param>
        void StartHyperlink( int pageIndex, float x, float y );

        /// <summary>
        /// Pauses a hyperlink.
        /// </summary>
        void PauseHyperlink( );
        
        /// <summary>
        /// Resumes a hyperlink.
        /// </summary>
        void ResumeHyperlink( );
        
        /// <summary>
        /// Ends a hyperlink.
        /// </summary>
        void EndHyperlink( );
        
        /// <summary>
        /// Starts the hyperlink area to be clickable.
        /// </summary>
        /// <param name="x">The X coordinate of the clickable area.</param>
        /// <param name="y">The Y coordinate of the clickable area.</param>
        /// <param name="width">The width oh the clickable area.</param>
        /// <param name="height">The height oh the clickable area.</param>
        void AddHyperlinkArea( float x, float y, float width, float height );

        /// <summary>
        /// Returns the width of a specified character.
        /// </summary>
        /// <param name="ch">The character to be measured.</param>
        /// <returns>The width of the character in points.</returns>
        float GetCharWidth( char ch );

        /// <summary>
        /// Returns the width of a specified string.
        /// </summary>
        /// <param name="text">The string to be measured.</param>
        /// <returns>The width of the string in points.</returns>
        float GetStringWidth( string text );		

        /// <summary>
        /// Draws a string at specified position with the current font and brush.
        /// </summary>
        /// <param name="text">The text to be drawn.</param>		
        void DrawString( string text );

        /// <summary>
        /// Draws a string at specified position with the current font and brush.
        /// </summary>
        /// <param name="x">Position along the X axis where the text will be drawn.</param>
        /// <param name="y">Position along the Y axis where the text will be drawn.</param>
        /// <param name="text">The text to be drawn.</param>		
        void DrawString( float x, float y, string text );

        /// <summary>
        /// Moves the position along the X axis of the current text position.
        /// </summary>
        /// <param name="width">The amount the position to be moves along the X axis.</param>
        void DrawSpacing( float width );

        /// <summary>
        /// Draws a rectangle.
        /// </summary>
        /// <param name="x">X coordinate of the rectangle.</param>
        /// <param name="y">Y coordinate of the rectangle.</param>
        /// <param name="width">Width of the rectangle.</param>
        /// <param name="height">Height of the rectangle.</param>
        void DrawRectangle( float x, float y, float width, float height );

        /// <summary>
        /// Fills a rectangle.
        /// </summary>
        /// <param name="x">X coordinate of the rectangle.</param>
        /// <param name="y">Y coordinate of the rectangle.</param>
        /// <param name="width">Width of the rectangle.</param>
        /// <param name="height">Height of the rectangle.</param>
        void FillRectangle( float x, float y, float width, float height );

        /// <summary>
        /// Clips to a rectangular area.
        /// </summary>
        /// <param name="x">X coordinate of the rectangle.</param>
        /// <param name="y">Y coordinate of the rectangle.</param>
        /// <param name="width">Width of the rectangle.</param>
        /// <param name="height">Height of the rectangle.</param>
        void ClipRectangle( float x, float y, float width, float height );

        /// <summary>
        /// Draws a rectangle using a specified paint mode.
        /// </summary>
        /// <param name="x">X coordinate of the rectangle.</param>
        /// <param name="y">Y coordinate of the rectangle.</param>
        /// <param name="width">Width of the rectangle.</param>
        /// <param name="height">Height of the rectangle.</param>
        /// <param name="mode">The paint mode.</param>
        void DrawRectangle( float x, float y, float width, float height, PaintMode mode );
        
        /// <summary>
        /// Draws a round rectangle.
        /// </summary>
        /// <param name="x">X coordinate of the round rectangle.</param>
        /// <param name="y">Y coordinate of the round rectangle.</param>
        /// <param name="width">Width of the round rectangle.</param>
        /// <param name="height">Height of the round rectangle.</param>
        /// <param name="ew">Horizontal diameter of the corner elipse.</param>
        /// <param name="eh">Vertical diameter of the corner elipse.</param>
        void DrawRoundedRect( float x, float y, float width, float height, float ew, float eh );

        /// <summary>
        /// Fills a round rectangle.
        /// </summary>
        /// <param name="x">X coordinate of the round rectangle.</param>
        /// <param name="y">Y coordinate of the round rectangle.</param>
        /// <param name="width">Width of the round rectangle.</param>
        /// <param name="height">Height of the round rectangle.</param>
        /// <param name="ew">Horizontal diameter of the corner elipse.</param>
        /// <param name="eh">Vertical diameter of the corner elipse.</param>
        void FillRoundedRect( float x, float y, float width, float height, float ew, float eh );
        
        /// <summary>
        /// Clips to a round rectangular area.
        /// </summary>
        /// <param name="x">X coordinate of the round rectangle.</param>
        /// <param name="y">Y coordinate of the round rectangle.</param>
        /// <param name="width">Width of the round rectangle.</param>
        /// <param name="height">Height of the round rectangle.</param>
        /// <param name="ew">Horizontal diameter of the corner elipse.</param>
        /// <param name="eh">Vertical diameter of the corner elipse.</param>
        void ClipRoundedRect( float x, float y, float width, float height, float ew, float eh );

        /// <summary>
        /// Draws a round rectangle using a specified paint mode.
        /// </summary>
        /// <param name="x">X coordinate of the round rectangle.</param>
        /// <param name="y">Y coordinate of the round rectangle.</param>
        /// <param name="width">Width of the round rectangle.</param>
        /// <param name="height">Height of the round rectangle.</param>
        /// <param name="ew">Horizontal diameter of the corner elipse.</param>
        /// <param name="eh">Vertical diameter of the corner elipse.</param>
        /// <param name="mode">The paint mode.</param>
        void DrawRoundedRect( float x, float y, float width, float height, float ew, float eh, PaintMode mode );
        
        /// <summary>
        /// Draws a line.
        /// </summary>
        /// <param name="x1">X coordinate of the beginning of the line.</param>
        /// <param name="y1">Y coordinate of the beginning of the line.</param>
        /// <param name="x2">X coordinate of the ending of the line.</param>
        /// <param name="y2">Y coordinate of the ending of the line.</param>
        void DrawLine( float x1, float y1, float x2, float y2 );

        /// <summary>
        /// Draws collection of lines.
        /// </summary>
        /// <param name="points">An array of points describing the lines to draw.</param>
        void DrawLines( Point[] points );

        /// <summary>
        /// Draws a polygon.
        /// </summary>
        /// <param name="points">An array of points describing the polygon to draw.</param>
        void DrawPolygon( Point[] points );

        /// <summary>
        /// Fills a polygon.
        /// </summary>
        /// <param name="points">An array of points describing the polygon to fill.</param>
        void FillPolygon( Point[] points );

        /// <summary>
        /// Clips to a polygon.
        /// </summary>
        /// <param name="points">An array of points describing the polygon to clip with.</param>
        void ClipPolygon( Point[] points );
                
        /// <summary>
        /// Draws a polygon using a specified paint mode.
        /// </summary>
        /// <param name="points">An array of point describing the vertices of the polygon.</param>
        /// <param name="mode">The paint mode.</param>
        void DrawPolygon( Point[] points, PaintMode mode );
        
        /// <summary>
        /// Draws an elipse.
        /// </summary>
        /// <param name="x">X coordinate of the elipse.</param>
        /// <param name="y">Y coordinate of the elipse.</param>
        /// <param name="width">Width of the elipse.</param>
        /// <param name="height">Height of the elipse.</param>
        void DrawEllipse( float x, float y, float width, float height );

        /// <summary>
        /// Fills an elipse.
        /// </summary>
        /// <param name="x">X coordinate of the elipse.</param>
        /// <param name="y">Y coordinate of the elipse.</param>
        /// <param name="width">Width of the elipse.</param>
        /// <param name="height">Height of the elipse.</param>
        void FillEllipse( float x, float y, float width, float height );

        /// <summary>
        /// Clips to an elipse.
        /// </summary>
        /// <param name="x">X coordinate of the elipse to clip with.</param>
        /// <param name="y">Y coordinate of the elipse to clip with.</param>
        /// <param name="width">Width of the elipse to clip with.</param>
        /// <param name="height">Height of the elipse to clip with.</param>
        void ClipEllipse( float x, float y, float width, float height );

        /// <summary>
        /// Draws an elipse using a specified paint mode.
        /// </summary>
        /// <param name="x">X coordinate of the elipse.</param>
        /// <param name="y">Y coordinate of the elipse.</param>
        /// <param name="width">Width of the elipse.</param>
        /// <param name="height">Height of the elipse.</param>
        /// <param name="mode">The paint mode.</param>
        void DrawEllipse( float x, float y, float width, float height, PaintMode mode );
        
        /// <summary>
        /// Draws an arc.
        /// </summary>
        /// <param name="x">X coordinate of the bounding rectangle where the arc to be drawn.</param>
        /// <param name="y">Y coordinate of the bounding rectangle where the arc to be drawn.</param>
        /// <param name="width">Width of the bounding rectangle where the arc to be drawn.</param>
        /// <param name="height">Height of the bounding rectangle where the arc to be drawn.</param>
        /// <param name="startAngle">The starting angle of the arc.</param>
        /// <param name="endAngle">The ending angle of the arc.</param>
        void DrawArc( float x, float y, float width, float height, float startAngle, float endAngle );

        /// <summary>
        /// Fills an arc.
        /// </summary>
        /// <param name="x">X coordinate of the bounding rectangle where the arc to be filled.</param>
        /// <param name="y">Y coordinate of the bounding rectangle where the arc to be filled.</param>
        /// <param name="width">Width of the bounding rectangle where the arc to be filled.</param>
        /// <param name="height">Height of the bounding rectangle where the arc to be filled.</param>
        /// <param name="startAngle">The starting angle of the arc.</param>
        /// <param name="endAngle">The ending angle of the arc.</param>
        void FillArc( float x, float y, float width, float height, float startAngle, float endAngle );

        /// <summary>
        /// Clips to an arc.
        /// </summary>
        /// <param name="x">X coordinate of the bounding rectangle where the arc to be filled.</param>
        /// <param name="y">Y coordinate of the bounding rectangle where the arc to be filled.</param>
        /// <param name="width">Width of the bounding rectangle where the arc to be filled.</param>
        /// <param name="height">Height of the bounding rectangle where the arc to be filled.</param>
        /// <param name="startAngle">The starting angle of the arc.</param>
        /// <param name="endAngle">The ending angle of the arc.</param>
        void ClipArc( float x, float y, float width, float height, float startAngle, float endAngle );

        /// <summary>
        /// Draws an arc using a specified paint mode.
        /// </summary>
        /// <param name="x">X coordinate of the bounding rectangle.</param>
        /// <param name="y">Y coordinate of the bounding rectangle.</param>
        /// <param name="width">Width of the bounding rectangle.</param>
        /// <param name="height">Height of the bounding rectangle.</param>
        /// <param name="endAngle">The ending angle of the arc.</param>
        /// <param name="startAngle">The starting angel of the arc.</param>
        /// <param name="mode">The paint mode.</param>
        void DrawArc( float x, float y, float width, float height, float startAngle, float endAngle, PaintMode mode );
        
        /// <summary>
        /// Draws a pie.
        /// </summary>
        /// <param name="x">X coordinate of the bounding rectangle where the pie to be drawn.</param>
        /// <param name="y">Y coordinate of the bounding rectangle where the pie to be drawn.</param>
        /// <param name="width">Width of the bounding rectangle where the pie to be drawn.</param>
        /// <param name="height">Height of the bounding rectangle where the pie to be drawn.</param>
        /// <param name="startAngle">The starting angle of the pie.</param>
        /// <param name="endAngle">The ending angel of the pie.</param>
        void DrawPie( float x, float y, float width, float height, float startAngle, float endAngle );

        /// <summary>
        /// Fills a pie.
        /// </summary>
        /// <param name="x">X coordinate of the bounding rectangle where the pie to be filled.</param>
        /// <param name="y">Y coordinate of the bounding rectangle where the pie to be filled.</param>
        /// <param name="width">Width of the bounding rectangle where the pie to be filled.</param>
        /// <param name="height">Height of the bounding rectangle where the pie to be filled.</param>
        /// <param name="startAngle">The starting angle of the pie.</param>
        /// <param name="endAngle">The ending angel of the pie.</param>
        void FillPie( float x, float y, float width, float height, float startAngle, float endAngle );

        /// <summary>
        /// Clips to a pie.
        /// </summary>
        /// <param name="x">X coordinate of the bounding rectangle where the pie to be filled.</param>
        /// <param name="y">Y coordinate of the bounding rectangle where the pie to be filled.</param>
        /// <param name="width">Width of the bounding rectangle where the pie to be filled.</param>
        /// <param name="height">Height of the bounding rectangle where the pie to be filled.</param>
        /// <param name="startAngle">The starting angle of the pie.</param>
        /// <param name="endAngle">The ending angel of the pie.</param>
        void ClipPie( float x, float y, float width, float height, float startAngle, float endAngle );

        /// <summary>
        /// Draws a pie using a specified paint mode.
        /// </summary>
        /// <param name="x">X coordinate of the bounding rectangle.</param>
        /// <param name="y">Y coordinate of the bounding rectangle.</param>
        /// <param name="width">Width of the bounding rectangle.</param>
        /// <param name="height">Height of the bounding rectangle.</param>
        /// <param name="endAngle">The ending angle of the pie.</param>
        /// <param name="startAngle">The starting angel of the pie.</param>
        /// <param name="mode">The paint mode.</param>
        void DrawPie( float x, float y, float width, float height, float startAngle, float endAngle, PaintMode mode );
        
        /// <summary>
        /// Draws a chord.
        /// </summary>
        /// <param name="x">X coordinate of the bounding rectangle where the chord to be drawn.</param>
        /// <param name="y">Y coordinate of the bounding rectangle where the chord to be drawn.</param>
        /// <param name="width">Width of the bounding rectangle where the chrord to be drawn.</param>
        /// <param name="height">Height of the bounding rectangle where the chrord to be drawn.</param>
        /// <param name="startAngle">The starting angle of the chrod.</param>
        /// <param name="endAngle">The ending angel of the chrod.</param>
        void DrawChord( float x, float y, float width, float height, float startAngle, float endAngle );

        /// <summary>
        /// Fills a chord.
        /// </summary>
        /// <param name="x">X coordinate of the bounding rectangle where the chord to be filled.</param>
        /// <param name="y">Y coordinate of the bounding rectangle where the chord to be filled.</param>
        /// <param name="width">Width of the bounding rectangle where the chrord to be filled.</param>
        /// <param name="height">Height of the bounding rectangle where the chrord to be filled.</param>
        /// <param name="startAngle">The starting angle of the chrod.</param>
        /// <param name="endAngle">The ending angel of the chrod.</param>
        void FillChord( float x, float y, float width, float height, float startAngle, float endAngle );

        /// <summary>
        /// Clips a chord.
        /// </summary>
        /// <param name="x">X coordinate of the bounding rectangle where the chord to be filled.</param>
        /// <param name="y">Y coordinate of the bounding rectangle where the chord to be filled.</param>
        /// <param name="width">Width of the bounding rectangle where the chrord to be filled.</param>
        /// <param name="height">Height of the bounding rectangle where the chrord to be filled.</param>
        /// <param name="startAngle">The starting angle of the chrod.</param>
        /// <param name="endAngle">The ending angel of the chrod.</param>
        void ClipChord( float x, float y, float width, float height, float startAngle, float endAngle );

        /// <summary>
        /// Draws a chord using a specified paint mode.
        /// </summary>
        /// <param name="x">X coordinate of the bounding rectangle where the chord to be drawn.</param>
        /// <param name="y">Y coordinate of the bounding rectangle where the chord to be drawn.</param>
        /// <param name="width">Width of the bounding rectangle where the chrord to be drawn.</param>
        /// <param name="height">Height of the bounding rectangle where the chrord to be drawn.</param>
        /// <param name="startAngle">The starting angle of the chrod.</param>
        /// <param name="endAngle">The ending angel of the chrod.</param>
        /// <param name="mode">The paint mode.</param>
        void DrawChord( float x, float y, float width, float height, float startAngle, float endAngle, PaintMode mode );
        
        /// <summary>
        /// Draws a curve.
        /// </summary>
        /// <param name="points">An array of points describing the curve to draw.</param>
        /// <param name="tension">The value of how curvy to be the curve to draw.</param>
        void DrawCurve( Point[] points, float tension );

        /// <summary>
        /// Draws a closed curve.
        /// </summary>
        /// <param name="points">An array of points describing the curve to draw.</param>
        /// <param name="tension">The value of how curvy to be the curve to draw.</param>
        void DrawClosedCurve( Point[] points, float tension );

        /// <summary>
        /// Fills a closed curve.
        /// </summary>
        /// <param name="points">An array of points describing the curve to fill.</param>
        /// <param name="tension">The value of how curvy to be the curve to fill.</param>
        void FillClosedCurve( Point[] points, float tension );

        /// <summary>
        /// Clips a closed curve.
        /// </summary>
        /// <param name="points">An array of points describing the curve to clip with.</param>
        /// <param name="tension">The value of how curvy to be the curve to clip with.</param>
        void ClipClosedCurve( Point[] points, float tension );
                
        /// <summary>
        /// Draws a closed curve using a specified paint mode.
        /// </summary>
        /// <param name="points">An array of points describing the curve to draw.</param>
        /// <param name="tension">The value of how curvy to be the curve to draw.</param>
        /// <param name="mode">The paint mode.</param>
        void DrawClosedCurve( Point[] points, float tension, PaintMode mode );
        
        /// <summary>
        /// Draws a Bezier.
        /// </summary>
        /// <param name="x1">The X coordinate of the first point in the Bezier curve.</param>
        /// <param name="y1">The Y coordinate of the first point in the Bezier curve.</param>
        /// <param name="x2">The X coordinate of the second point in the Bezier curve.</param>
        /// <param name="y2">The Y coordinate of the second point in the Bezier curve.</param>
        /// <param name="x3">The X coordinate of the third point in the Bezier curve.</param>
        /// <param name="y3">The Y coordinate of the third point in the Bezier curve.</param>
        /// <param name="x4">The X coordinate of the fourth point in the Bezier curve.</param>
        /// <param name="y4">The Y coordinate of the fourth point in the Bezier curve.</param>
        void DrawBezier( float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4 );

        /// <summary>
        /// Draws a sequence of connected Beziers.
        /// </summary>
        /// <param name="points">An array of points describing the Beziers.</param>
        void DrawBeziers( Point[] points );

        /// <summary>
        /// Fills a sequence of connected Beziers.
        /// </summary>
        /// <param name="points">An array of points describing the Beziers.</param>
        void FillBeziers( Point[] points );

        /// <summary>
        /// Clips a sequence of connected Beziers.
        /// </summary>
        /// <param name="points">An array of points describing the Beziers.</param>
        void ClipBeziers( Point[] points );
                
        /// <summary>
        /// Draws a sequence of connected Beziers using a specified paint mode.
        /// </summary>
        /// <param name="points">An array of points describing the Beziers.</param>
        /// <param name="mode">The paint mode.</param>
        void DrawBeziers( Point[] points, PaintMode mode );
        
        /// <summary>
        /// Starts a path.
        /// </summary>
        /// <param name="mode">The paint mode to be used after ending the path.</param>
        void StartShape( PaintMode mode );

        /// <summary>
        /// Starts a path.
        /// </summary>
        /// <param name="mode">The paint mode to be used after ending the path.</param>
        /// <param name="clipToBounds">Indicates whether to clip the content to the bounding area of the page.</param>
        void StartShape( PaintMode mode, bool clipToBounds );
        
        /// <summary>
        /// Sets the current point of the path.
        /// </summary>
        /// <param name="x">The X coordinate of the path.</param>
        /// <param name="y">The Y coordinate of the path.</param>
        void MoveTo( float x, float y );
        
        /// <summary>
        /// Sets a line from the current point to the specified point of the path.
        /// </summary>
        /// <param name="x">The X coordinate of the path.</param>
        /// <param name="y">The Y coordinate of the path.</param>
        void LineTo( float x, float y );
        
        /// <summary>
        /// Sets a Bezier from the current point to the specified point of the path. The current point will be set to the specified point.
        /// </summary>
        /// <param name="x1">The X coordinate of the first Bezier control point.</param>
        /// <param name="y1">The Y coordinate of the first Bezier control point.</param>
        /// <param name="x2">The X coordinate of the second Bezier control point.</param>
        /// <param name="y2">The Y coordinate of the second Bezier control point.</param>
        /// <param name="x3">The X coordinate of the third Bezier control point.</param>
        /// <param name="y3">The Y coordinate of the third Bezier control point.</param>
        void CurveTo( float x1, float y1, float x2, float y2, float x3, float y3 );
        
        /// <summary>
        /// Closes the current path.
        /// </summary>
        void ClosePath( );
        
        /// <summary>
        /// Ends the path and paints the current path.
        /// </summary>
        void EndShape( );
        		
        /// <summary>
        /// Draws an image.
        /// </summary>
        /// <param name="image">The image to be drawn.</param>
        /// <param name="x">The X coordinate at which to draw the image.</param>
        /// <param name="y">The Y coordinate at which to draw the image.</param>
        /// <param name="width">The width of the image to be drawn.</param>
        /// <param name="height">The height of the image to be drawn.</param>
        void DrawImage( Image image, float x, float y, float width, float height );
        
        /// <summary>
        /// Draws an image with a transparent color.
        /// </summary>
        /// <param name="image">The image to be drawn.</param>
        /// <param name="x">The X coordinate at which to draw the image.</param>
        /// <param name="y">The Y coordinate at which to draw the image.</param>
        /// <param name="width">The width of the image to be drawn.</param>
        /// <param name="height">The height of the image to be drawn.</param>
        /// <param name="transparentColor">The transparent color in the image.</param>
        void DrawImage( Image image, float x, float y, float width, float height, Color transparentColor );

        /// <summary>
        /// Draws an image with a alpha opacity.
        /// </summary>
        /// <param name="image">The image to be drawn.</param>
        /// <param name="x">The X coordinate at which to draw the image.</param>
        /// <param name="y">The Y coordinate at which to draw the image.</param>
        /// <param name="width">The width of the image to be drawn.</param>
        /// <param name="height">The height of the image to be drawn.</param>
        /// <param name="alpha">The alpha value of the image.</param>
        void DrawImage( Image image, float x, float y, float width, float height, float alpha );
        
        /// <summary>
        /// Draws an image with a transparent color and an alpha opacity.
        /// </summary>
        /// <param name="image">The image to be drawn.</param>
        /// <param name="x">The X coordinate at which to draw the image.</param>
        /// <param name="y">The Y coordinate at which to draw the image.</param>
        /// <param name="width">The width of the image to be drawn.</param>
        /// <param name="height">The height of the image to be drawn.</param>
        /// <param name="transparentColor">The transparent color in the image.</param>
        /// <param name="alpha">The alpha value of the image.</param>
        void DrawImage( Image image, float x, float y, float width, float height, Color transparentColor, float alpha );
                
        /// <summary>
        /// Flushes to the device the draw operations.
        /// </summary>
        void Flush();

        #endregion // Public Methods
    }
}
