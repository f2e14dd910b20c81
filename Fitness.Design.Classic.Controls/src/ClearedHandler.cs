/*
 * Declares the callback signature for a cleared event that carries plain EventArgs.
 */
using System;

namespace Fitness.Design.Classic.Controls
{
    public delegate void ClearedHandler(object sender, EventArgs e);
}
