/*
 * Stand-in for FISHER32.dll, the native Fisher exact test library the program calls through
 * DllImport("FISHER32.dll"), which cannot be had here. The build compiles this file with gcc into
 * libFISHER32.so beside the program and beside the tests, and Mono resolves FISHER32.dll to it.
 * Only the entry points the program calls: Fisher1 and Fisher2, on the 2x2 table [a b; c d].
 * Probabilities are worked out with log-factorials (lgamma), so tables of thousands of patients
 * do not overflow.
 */
#include <math.h>

/* Log of the hypergeometric probability of the table whose top-left cell is x, with first row
   total r1, first column total c1 and grand total n. */
static double logProb(int x, int r1, int c1, int n)
{
	return lgamma(c1 + 1.0) - lgamma(x + 1.0) - lgamma(c1 - x + 1.0)
		+ lgamma(n - c1 + 1.0) - lgamma(r1 - x + 1.0) - lgamma(n - c1 - r1 + x + 1.0)
		- lgamma(n + 1.0) + lgamma(r1 + 1.0) + lgamma(n - r1 + 1.0);
}

/* One-sided p-value, in the direction of the observed difference: the tables with the same
   margins whose top-left cell is as far as a, or further, from its expected value on that side. */
double Fisher1(int a, int b, int c, int d)
{
	int r1 = a + b, c1 = a + c, n = a + b + c + d, x;
	int desde = r1 - (n - c1) > 0 ? r1 - (n - c1) : 0, hasta = r1 < c1 ? r1 : c1;
	double p = 0;
	if ((double)a * d >= (double)b * c)
		desde = a;
	else
		hasta = a;
	for (x = desde; x <= hasta; x++)
		p += exp(logProb(x, r1, c1, n));
	return p > 1 ? 1 : p;
}

/* Two-sided p-value: the sum of the probabilities of the tables with the same margins that are
   no more likely than the given one, with a small relative tolerance for ties. */
double Fisher2(int a, int b, int c, int d)
{
	int r1 = a + b, c1 = a + c, n = a + b + c + d, x;
	int desde = r1 - (n - c1) > 0 ? r1 - (n - c1) : 0, hasta = r1 < c1 ? r1 : c1;
	double lObs = logProb(a, r1, c1, n), lx, p = 0;
	for (x = desde; x <= hasta; x++)
	{
		lx = logProb(x, r1, c1, n);
		if (lx <= lObs + 1e-7)
			p += exp(lx);
	}
	return p > 1 ? 1 : p;
}
