/*
 * Defines managed records for a load, made of a mass plus three three-element arrays, and for a
 * numbered tool carrying one load. The constructors allocate every array and the nested load.
 */
using System;

namespace MelraLia;
public class T_Load {
    public double mass;
    public double[] com;
    public double[] orient;
    public double[] inertia;
    public T_Load() {
        this.com = new double[3];
        this.orient = new double[3];
        this.inertia = new double[3];
    }
}

public class T_ToolLoad {
    public Int16 toolNum;
    public Int16 reserved;//保留
    public T_Load load;
    public T_ToolLoad() {
        load = new T_Load();
    }
}
