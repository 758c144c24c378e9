namespace De.Selmerex.GlView
{
	// The files of this part call the OpenGL wrapper as gl.X, glu.X and OpenGL.GL_X from within
	// their namespaces, most without a using for it. These three names bring the wrapper's classes
	// (with their GL_* constants) into the part's namespace.
	internal class gl : global::OpenGL.gl
	{
	}

	internal class glu : global::OpenGL.glu
	{
	}

	internal class OpenGL : global::OpenGL.gl
	{
	}
}
