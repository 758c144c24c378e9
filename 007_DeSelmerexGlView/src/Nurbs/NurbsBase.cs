/*
 * Evaluates B-spline basis functions for derived entity classes. FindSpan turns a parameter u into
 * the span index i that BasisFuns and DersBasisFuns expect, so a caller locates the span first and
 * then evaluates. BasisFuns fills the p+1 nonzero basis values of degree p at u. DersBasisFuns
 * fills those values and their derivatives into a flattened table. No state is kept between calls;
 * each method works only on the passed arrays and local scratch arrays.
 */
using System.Drawing;

namespace De.Selmerex.GlView.Nurbs
{
    /// <summary>
    /// stores the base functionality for many Nurbs entity classes
    /// </summary>
    class NurbsBase : GlView.Standard.EntityProfessional
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public NurbsBase() : base()
        {
        }

        /// <summary>
        /// constructor with color initialization
        /// </summary>
        public NurbsBase(Color color) : base(color)
        {

        }

        /// <summary>
        /// find the span in the knot vector that contains the passed parameter
        /// </summary>
        /// <param name="n"></param>
        /// <param name="p"></param>
        /// <param name="u"></param>
        /// <param name="U"></param>
        /// <returns></returns>
        protected int FindSpan(int n, int p, float u, float[] U)
        {
            // Parameters at or beyond U[n] are clamped to span n, and those at or below U[p] to
            // span p, so the search below only runs for U[p] < u < U[n].
            if (u >= U[n]) // special case
            {
                return n;
            }

            if (u <= U[p])
            {
                return p;
            }

            // do binary search
            int low = 0; // 0
            int high = n + 1;// n+1
            // Example: U = {0,0,0,1,2,3,3,3}, p = 2, n = 4, u = 1.5 gives mid = 2, then low = 2
            // and mid = 3, where U[3] = 1 <= 1.5 < U[4] = 2, so the method returns 3.
            int mid = (low + high) / 2;
           
            // The loop stops only when U[mid] <= u < U[mid+1]. Each pass moves low or high to mid,
            // which narrows the bracket.
            while (u < U[mid] || u >= U[mid+1])
            {
                if (u < U[mid])
                {
                    high = mid;
                }
                else
                {
                    low = mid;
                }
                mid = (low + high) / 2;
            }
            return mid;
        }

        /// <summary>
        /// compute the basis functions
        /// </summary>
        /// <param name="i"></param>
        /// <param name="u"></param>
        /// <param name="p"></param>
        /// <param name="U"></param>
        /// <param name="N"></param>
        protected void BasisFuns(int i, float u, int p, float[] U, float[] N)
        {
            int j, r;
            float saved;

            float[] left2 = new float[p + 1];
            float[] right2 = new float[p + 1];
            float temp;

            // The p+1 values are built up one degree at a time in place. For degree 1 with U[i] =
            // 1, U[i+1] = 2 and u = 1.5, left2[1] and right2[1] are both 0.5, so N becomes {0.5,
            // 0.5}. N must hold at least p+1 entries.
            N[0] = 1.0f;            
            for (j = 1; j <= p; j++ )
            {
                left2[j] = u - U[i + 1 - j];
                right2[j] = U[i + j] - u;
                saved = 0.0f;
                for (r = 0; r < j; r++)
                {
                    temp = N[r] / (right2[r + 1] + left2[j - r]);
                    N[r] = saved + right2[r + 1] * temp;
                    saved = left2[j - r] * temp;
                }
                N[j] = saved;
            }
        }

        /// <summary>
        /// compute nonzero basis functions and their derivatives.
        /// </summary>
        /// <param name="i"></param>
        /// <param name="u"></param>
        /// <param name="p"></param>
        /// <param name="n"></param>
        /// <param name="U"></param>
        protected void DersBasisFuns(int i, float u, int p, int n, float[] U, ref float[] ders)
        {
                       
            // local arrays
            float[] left = new float[p + 1];
            float[] right = new float[p + 1];
            // ndu is a (p+1) by (p+1) table stored row-major, with dimension1 as its row length.
            // Entries below the diagonal (row j, column r) hold knot differences, and the rest
            // hold basis values for each degree.
            float[] ndu = new float[(p + 1) * (p + 1)];
            float[] a = new float[2 * (p + 1)];
            float temp2;
            int dimension1 = p + 1;
            int j;

            ndu[0] = 1f;

            for (j = 1; j <= p; j++)
            {
                left[j] = u - U[i + 1 - j];
                right[j] = U[i + j] - u;                
                float temp = 0.0f;
                int r;
                for (r = 0; r < j; r++)
                {
                    ndu[j * dimension1 + r] = right[r + 1] + left[j - r];
                    // The divisor is the knot difference stored just above, and the numerator is
                    // the degree j-1 value in column j-1.
                    temp2 = ndu[r * dimension1 + (j - 1)] / ndu[j * dimension1 + r];
                    
                    ndu[r * dimension1 + j] = temp + right[r + 1] * temp2;
                    temp = left[j - r] * temp2;
                }
                ndu[j * dimension1 + j] = temp;
            }

            for (j = 0; j <= p; j++)
            {
                // Row 0 of ders gets the degree p basis values. ders is read as n+1 rows of p+1
                // entries, so it needs at least (n+1)*(p+1) elements.
                ders[j] = ndu[j * dimension1 + p];
            }

            int r2;
            int s1;
            int s2;
            int rk;
            int pk;
            int j1;
            int j2;
            int k;

            for (r2 = 0; r2 <= p; r2++)
            {
                s1 = 0;
                s2 = 1; // alternate rows in array a
                a[0] = 1.0f;
                for (k = 1; k <= n; k++)
                {

                    float d = 0.0f;
                    rk = r2 - k;
                    pk = p - k;
                    if (r2 >= k)
                    {
                        a[s2 * dimension1] = a[s1 * dimension1] / ndu[(pk + 1) * dimension1 + rk];
                        d = a[s2 * dimension1] * ndu[rk * dimension1 + pk];
                    }

                    // j1 and j2 limit j so that the column rk+j and the row pk+1 used in ndu stay
                    // inside the triangle that holds nonzero functions.
                    if (rk >= -1)
                    {
                        j1 = 1;
                    }
                    else
                    {
                        j1 = -rk;
                    }

                    if (r2 - 1 <= pk)
                    {
                        j2 = k - 1;
                    }
                    else
                    {
                        j2 = p - r2;
                    }

                    for (j = j1; j <= j2; j++)
                    {
                        a[s2 * dimension1 + j] = (a[s1 * dimension1 + j] - a[s1 * dimension1 + (j - 1)]) / ndu[(pk + 1) * dimension1 + (rk + j)];
                        d += a[s2 * dimension1 + j] * ndu[(rk + j) * dimension1 + pk];                       
                    }

                    if (r2 <= pk )
                    {
                        a[s2 * dimension1 + k] = -a[s1 * dimension1 + (k - 1)] / ndu[(pk + 1) * dimension1 + r2];
                        d += a[s2 * dimension1 + k] * ndu[r2 * dimension1 + pk];
                    }                    
                   
                    // Row k, column r2 of ders receives the unscaled k-th derivative of basis
                    // function r2.
                    ders[k * dimension1 + r2] = d;

                    j = s1;
                    s1 = s2;
                    s2 = j; // switch rows
                    
                }
            }

            // Row k is scaled by p!/(p-k)!. For p = 3, row 1 is multiplied by 3, row 2 by 6 and
            // row 3 by 6.
            r2 = p;

            for (k = 1; k <= n; k++)
            {                
                for (j = 0; j <= p; j++)
                {
                    ders[k * dimension1 + j] *= r2;
                }
                r2 *= p - k;                 
            }
        }

        
    }


}
