/*
 * Collects simulated clinical-trial results one patient at a time, derives relative risks for each
 * simulated trial, and summarises all the trials into named tables of one DataSet. The constructor
 * picks one of two layouts. The "Logistico" layout uses the study's groups and counts patients per
 * discrete variable value. The other layout uses the model's groups, each split into an old arm
 * and a new arm. Both layouts share two pieces of state: the nested trials structure, indexed by
 * simulation, and the resultado DataSet. The steps must run in order: per-patient sumoUno calls,
 * then calcularValoresPorTrial or its Taylor form, then guardarResultadosTrial or its Taylor form
 * for each simulation, and finally the matching guardarResultadosFinales method.
 */
using System;
using System.Data;
using System.Collections;
using System.Runtime.InteropServices;

namespace TrialSimulator.Dominio
{
    /// <summary>
    /// Clase que maneja todo el procesamiento de la informacion para luego mostrar los resultados
    /// </summary>
    public class AnalisisTrial
    {
        /// <summary>
        /// Holds every output table, created once by the constructor through crearTablaResultado or
        /// crearTablaResultadoTaylor. All readers and writers look the tables up by name ("Datos1",
        /// "Datos7" and so on), not by position.
        /// </summary>
        private DataSet resultado;
        /// <summary>
        /// Number of model variables. In the logistic layout this is the number of per-variable
        /// lists held by each group of each trial.
        /// </summary>
        private int cantVariables;
        /// <summary>
        /// Bounds every group loop over trials. It comes from Estudio.Grupos in the logistic layout
        /// and from Modelo.Grupos in the Taylor layout, so it must agree with the structure the
        /// constructor builds.
        /// </summary>
        private int cantGrupos;
        private int cantPacientesInvalidados;
        /// <summary>
        /// Incremented by calcularValoresPorTrial and calcularValoresPorTrialTaylor each time they
        /// find a failed trial, and exposed through CantidadDeFallidos.
        /// </summary>
        private int cantTrialFallidos;
        /// <summary>
        /// Arms per group in the Taylor layout. Slot 0 is read as the old arm and slot 1 as the new
        /// arm, matching the "_Trat_0"/"_Trat_1" columns and the Old/New labels.
        /// </summary>
        private int cantSubgruposTrat;

        private Estudio estudio;
        /// <summary>
        /// One entry per simulation. In the logistic layout, trials[sim] is an ArrayList of groups.
        /// Each group is a ColeccionVariablesAnailisis holding one ArrayList per variable, with one
        /// EventoPorVariable per value. In the Taylor layout, trials[sim] is a
        /// ColeccionGrupoTratamientoTaylor whose groups hold two EventoPorVariable arm slots. Every
        /// accessor casts to these exact shapes, so a method of one layout must not be called on
        /// the other.
        /// </summary>
        private ArrayList trials;
        private ArrayList grupos;//Se sobreescribe cada vez para cada trial
        private ArrayList variables;//Se sobreescribe cada vez para cada grupo
        private ArrayList subgrupos;//Se sobreescribe cada vez para cada grupo
        private ArrayList valores;//Se sobreescribe cada vez para cada variable

        private double promedioRRGlobal;
        private double promedioOldGlobal;
        private double promedioNewGlobal;
        private double promedioRRGlobalLimpio;
        private double promedioOldGlobalLimpio;
        private double promedioNewGlobalLimpio;
        
        private double[] cantidadGlobal;
        private double[] generalEventos;
        private double[] generalEventosLimpios;
        private double[] generalPacientes;
        private double[] generalPacientesPerd;

        /// <summary>
        /// Clase que maneja el procesamiento de los datos obtenidos en los trials
        /// </summary>
        public AnalisisTrial(Estudio est)
        {
            estudio = est;
            cantPacientesInvalidados=0;
            cantTrialFallidos=0;
            cantVariables = est.Modelo.Variables.Count;
            // Set before either table builder runs, because crearTablaResultadoTaylor and
            // crearArrayResultadoTrialTaylor loop on it.
            cantSubgruposTrat=2;
            // The layout is chosen by an exact, case-sensitive string comparison. Any other model
            // type, null included, takes the Taylor branch.
            if(est.Modelo.TipoModelo=="Logistico")
            {
                // crearArrayResultadoTrial sizes its group level from this count, so it must be
                // set before that call.
                cantGrupos = est.Grupos.Count;
                crearTablaResultado();
                crearArrayResultadoTrial();
            }
            else
            {
                cantGrupos = est.Modelo.Grupos.Count;
                // The order matters. calcularResultadoTeorico writes its row into Datos7, which
                // only exists after crearTablaResultadoTaylor. The group count on the line above
                // must be set first, because the table builder loops on it.
                crearTablaResultadoTaylor();
                calcularResultadoTeorico();
                crearArrayResultadoTrialTaylor();
            }
            cantidadGlobal = new double[2];

        }
        /// <summary>
        /// Computes the expected per-group and overall RR/RRR from the model's outcome
        /// probabilities alone, with no simulated data, and stores them as the single row of
        /// Datos7. Each model group must hold at least two SubgrupoTratamientoTaylor entries, read
        /// as old (index 0) and new (index 1).
        /// </summary>
        private void calcularResultadoTeorico()
        {
            double probOutNew;
            double probOutOld;
            double eventosIdealOld = 0;
            double eventosIdealNew = 0;
            double cantIdealPorGrupo;
            double RRTemp;
            String nombreGrupo;
            // A single row is created up front and filled column by column inside the group loop.
            // It is added to Datos7 once, after the global values are written.
            DataRow row = this.resultado.Tables["Datos7"].NewRow();
            
            for (int j = 0; j < estudio.Modelo.Grupos.Count;j++)
            {
                nombreGrupo = ((GrupoTratamientoTaylor)estudio.Modelo.Grupos[j]).Nombre;
                probOutOld = ((SubgrupoTratamientoTaylor)((GrupoTratamientoTaylor)estudio.Modelo.Grupos[j]).Subgrupos[0]).ProbabilidadOutcome;
                probOutNew = ((SubgrupoTratamientoTaylor)((GrupoTratamientoTaylor)estudio.Modelo.Grupos[j]).Subgrupos[1]).ProbabilidadOutcome;
                cantIdealPorGrupo = ((GrupoTratamientoTaylor)estudio.Modelo.Grupos[j]).ProbabilidadPacEnEstudio/(0.50);
                
                // The sums weight each group's outcome probability by its doubled patient share.
                // Example: two groups with shares 0.6 and 0.4, old probabilities 0.2 and 0.3, and
                // new probabilities 0.1 and 0.3 give weights 1.2 and 0.8. eventosIdealOld is
                // 0.24+0.24=0.48 and eventosIdealNew is 0.12+0.24=0.36, so RRGlobal below is 0.75
                // and RrrGlobal is 25.0.
                eventosIdealOld += probOutOld * cantIdealPorGrupo;
                eventosIdealNew += probOutNew * cantIdealPorGrupo;
                // The theoretical RR is New over Old, rounded to 2 decimals before it is stored
                // and before the RRR is derived. Example: 0.12/0.20 = 0.60 gives RRR 40.0. If
                // probOutOld is 0, the result is Infinity or NaN.
                RRTemp = Math.Round((probOutNew / probOutOld), 2);
                // Datos7 columns are typed String, so these rounded numbers are stored as their
                // text form.
                row["Rr_" + nombreGrupo] = Math.Round(RRTemp,3);
                row["Rrr_" + nombreGrupo] = Math.Round(((1 - RRTemp) * 100),1);
            }
            // Both sums are divided by the same Pacientes*0.5, so the factor cancels in RRGlobal =
            // eventosIdealNew/eventosIdealOld. The global RR is New over Old, weighted by group share.
            double outOld = eventosIdealOld / (estudio.Pacientes * 0.50);
            double outNew = eventosIdealNew / (estudio.Pacientes * 0.50);
            double RRGlobal = outNew / outOld;
            row["RrGlobal"] = Math.Round(RRGlobal,3);
            row["RrrGlobal"] = Math.Round(((1 - RRGlobal)*100),1);
            resultado.Tables["Datos7"].Rows.Add(row);
        }
        /// <summary>
        /// Allocates the logistic layout trials[sim][group][variable][value], with a fresh
        /// EventoPorVariable at every leaf. Sizes come from Simulaciones, cantGrupos and each
        /// variable's value count. Every model variable must be a VariableDiscreta, or the cast
        /// throws.
        /// </summary>
        private void crearArrayResultadoTrial()
        {
            this.trials = new ArrayList(estudio.Simulaciones);
            for(int i=0;i<estudio.Simulaciones;i++)
            {
                this.grupos = new ArrayList(cantGrupos);
                for(int j=0;j<cantGrupos;j++)
                {
                    // The fields grupos, variables and valores only point at the list being built.
                    // Each list is added to its parent before the field is reassigned, so earlier
                    // lists stay reachable through trials.
                    this.variables = new ColeccionVariablesAnailisis(cantVariables);
                    for(int k=0;k<cantVariables;k++)
                    {
                        int cantValores = ((VariableDiscreta)estudio.Modelo.Variables[k]).Valores.Count;
                        this.valores = new ArrayList(cantValores);
                        for(int h=0;h<cantValores;h++)
                            this.valores.Add(new EventoPorVariable());    
                        this.variables.Add(valores);
                    }
                    this.grupos.Add(variables);
                }
                this.trials.Add(grupos);
            }
        }
        /// <summary>
        /// Allocates the Taylor layout: per simulation, one ColeccionGrupoTratamientoTaylor with
        /// cantGrupos groups, each holding cantSubgruposTrat empty EventoPorVariable arm slots (old
        /// at 0, new at 1).
        /// </summary>
        private void crearArrayResultadoTrialTaylor()
        {
            this.trials = new ArrayList(estudio.Simulaciones);

            for(int i=0;i<estudio.Simulaciones;i++)
            {
                grupos = new ColeccionGrupoTratamientoTaylor();
                for(int j=0;j<cantGrupos;j++)
                {
                    subgrupos = new ColeccionVariablesAnailisis(cantVariables);
                    for(int k=0;k<cantSubgruposTrat;k++)
                    {
                        subgrupos.Add(new EventoPorVariable());
                    }
                    grupos.Add(subgrupos);
                }
                this.trials.Add(grupos);
            }
        }
        public void sumoUnoAPacienteInvalidado()
        {
            // Only the counter changes. No trial structure is touched.
            this.cantPacientesInvalidados++;
        }
        /// <summary>
        /// Records one patient of simulation sim in group grupoPac. The variables list must be in
        /// the same order as the model variables the structure was built from. For each variable,
        /// ValoresAsignados[pac] must hold this patient's value index within that variable's value
        /// list.
        /// </summary>
        public void sumoUnoAResultadoTrial(int sim, int pac, bool perdido, int grupoPac, int eventoPac, ArrayList variables)
        {
            // The patient's value index picks the leaf for each variable, and events are added
            // there whether or not the patient is lost. Example: value index 2 for variable 0 with
            // eventoPac 1 adds 1 to Pacientes and 1 to Eventos of trials[sim][grupoPac][0][2].
            for(int i=0;i<variables.Count;i++)
            {
                ((EventoPorVariable)((ArrayList)((ColeccionVariablesAnailisis)((ArrayList)this.trials[sim])[grupoPac])[i])[(int)((VariableDiscreta)variables[i]).ValoresAsignados[pac]]).Pacientes += 1;
                ((EventoPorVariable)((ArrayList)((ColeccionVariablesAnailisis)((ArrayList)this.trials[sim])[grupoPac])[i])[(int)((VariableDiscreta)variables[i]).ValoresAsignados[pac]]).Eventos += eventoPac;
            }
            ((ColeccionVariablesAnailisis)((ArrayList)this.trials[sim])[grupoPac]).Pacientes +=1;
            // At group level, a lost patient's event is not counted. The patient goes into
            // PacientesPerdidos instead, so Eventos/(Pacientes-PacientesPerdidos) in
            // calcularValoresPorTrial compares matching counts.
            if (!perdido) ((ColeccionVariablesAnailisis)((ArrayList)this.trials[sim])[grupoPac]).Eventos += eventoPac;
            else ((ColeccionVariablesAnailisis)((ArrayList)this.trials[sim])[grupoPac]).PacientesPerdidos += 1;
        }
        /// <summary>
        /// Records one patient of simulation sim in arm trat of group grupoPac. cross, perdido and
        /// nonComp are added to the counters exactly as passed, so they act as 0/1 flags, and
        /// perdido is also tested against 1.
        /// </summary>
        public void sumoUnoAResultadoTrialTaylor(int sim, int pac, int trat, int cross, int perdido, int nonComp, int grupoPac, int eventoPac, int eventoPacLimpio, ArrayList subgrupos)
        {
            ((EventoPorVariable)((ColeccionVariablesAnailisis)((ArrayList)trials[sim])[grupoPac])[trat]).Pacientes +=1; 
            ((ColeccionVariablesAnailisis)((ArrayList)trials[sim])[grupoPac]).Eventos += eventoPac;
            ((ColeccionVariablesAnailisis)((ArrayList)trials[sim])[grupoPac]).Pacientes += 1;
            ((EventoPorVariable)((ColeccionVariablesAnailisis)((ArrayList)trials[sim])[grupoPac])[trat]).EventosLimpios += eventoPacLimpio;
            // Arm Eventos skip lost patients. The group-level Eventos above and the arm
            // EventosLimpios count them. That group-level sum is what existeFallaEnTrialTaylor
            // tests, and OutcomeLimpios divides by all patients to match.
            if (perdido != 1)
                ((EventoPorVariable)((ColeccionVariablesAnailisis)((ArrayList)trials[sim])[grupoPac])[trat]).Eventos += eventoPac;
            ((EventoPorVariable)((ColeccionVariablesAnailisis)((ArrayList)trials[sim])[grupoPac])[trat]).PacientesCruzados += cross;
            ((EventoPorVariable)((ColeccionVariablesAnailisis)((ArrayList)trials[sim])[grupoPac])[trat]).PacientesPerdidos += perdido;
            ((EventoPorVariable)((ColeccionVariablesAnailisis)((ArrayList)trials[sim])[grupoPac])[trat]).PacientesNonComp += nonComp;
            // A patient who is both crossed over and non-compliant adds only one here. So
            // PacientesCrossNonComp can be lower than PacientesCruzados plus PacientesNonComp.
            if (cross==1 || nonComp==1)
                ((EventoPorVariable)((ColeccionVariablesAnailisis)((ArrayList)trials[sim])[grupoPac])[trat]).PacientesCrossNonComp += 1;
        }
        /// <summary>
        /// Logistic-layout crossovers are counted at group level only. The count feeds the n_c_ and
        /// %n_c_ columns of guardarResultadosTrial.
        /// </summary>
        public void sumoUnoAPacientesCruzados(int sim, int grupoPac)
        { ((ColeccionVariablesAnailisis)((ArrayList)this.trials[sim])[grupoPac]).PacientesCruzados +=1; }

        /// <summary>
        /// Sets RR and RRR of every group of simulation sim relative to the control group. A failed
        /// trial only raises cantTrialFallidos, and its groups keep whatever RR/RRR they already
        /// had.
        /// </summary>
        public void calcularValoresPorTrial(int sim)
        {
            // The control defaults to group 0 when no group is marked. Because the loop does not
            // stop early, the last marked group wins when several are marked.
            int controlGroup = 0;
            if (existeFallaEnTrial(sim))
                cantTrialFallidos++;
            else
            {
                for (int j = 0; j < estudio.Grupos.Count; j++)
                    if (((GrupoTratamiento)estudio.Grupos[j]).EsControl) controlGroup = j;

                double pac = ((ColeccionVariablesAnailisis)((ArrayList)this.trials[sim])[controlGroup]).Pacientes;
                double pacPerd = ((ColeccionVariablesAnailisis)((ArrayList)this.trials[sim])[controlGroup]).PacientesPerdidos;
                double evento = ((ColeccionVariablesAnailisis)((ArrayList)this.trials[sim])[controlGroup]).Eventos;
                // If every control patient is lost, no group gets an RR. The control has Eventos
                // above zero here, because existeFallaEnTrial just returned false, so outControl
                // is positive and each ratio below is finite.
                if (pac > pacPerd)
                {
                    // Both outcomes are in percent, so the factor 100 cancels in the ratio.
                    // Example: control with 20 events, 100 patients and 0 lost gives 20. A group
                    // with 15 events, 110 patients and 10 lost gives 15, so RR is 0.75 and RRR is
                    // 25. The control itself gets RR 1 and RRR 0.
                    double outControl = evento / (pac - pacPerd) * 100;
                    for (int j = 0; j < estudio.Grupos.Count; j++)
                    {
                        pac = ((ColeccionVariablesAnailisis)((ArrayList)this.trials[sim])[j]).Pacientes;
                        pacPerd = ((ColeccionVariablesAnailisis)((ArrayList)this.trials[sim])[j]).PacientesPerdidos;
                        evento = ((ColeccionVariablesAnailisis)((ArrayList)this.trials[sim])[j]).Eventos;
                        if (pac > pacPerd)
                        {
                            double outGroup = evento / (pac - pacPerd) * 100;
                            double rr = outGroup / outControl;
                            ((ColeccionVariablesAnailisis)((ArrayList)this.trials[sim])[j]).RR = outGroup / outControl;
                            ((ColeccionVariablesAnailisis)((ArrayList)this.trials[sim])[j]).RRR = (1 - rr) * 100;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Outcomes are fractions: events over patients not lost, and EventosLimpios over all
        /// patients for the Limpios values. RR is New over Old; RRR and the absolute difference
        /// are in percent. A ratio over zero stays 0. A failed trial is only counted, since every
        /// Taylor trial is stored.
        /// </summary>
        public void calcularValoresPorTrialTaylor(int sim)
        {
            ColeccionGrupoTratamientoTaylor trial = (ColeccionGrupoTratamientoTaylor)trials[sim];
            // Unlike the logistic path, a failed trial is counted and still computed. Its values
            // are later written to Datos1 like any other trial's.
            if (existeFallaEnTrialTaylor(sim))
                cantTrialFallidos++;
            foreach (ColeccionVariablesAnailisis grupo in trial)
            {
                foreach (EventoPorVariable sub in grupo)
                {
                    sub.Outcome = sub.Pacientes > sub.PacientesPerdidos ? (double)sub.Eventos / (sub.Pacientes - sub.PacientesPerdidos) : 0;
                    sub.OutcomeLimpios = sub.Pacientes > 0 ? (double)sub.EventosLimpios / sub.Pacientes : 0;
                }
                EventoPorVariable old = (EventoPorVariable)grupo[0];
                EventoPorVariable nuevo = (EventoPorVariable)grupo[1];
                if (old.Outcome > 0)
                {
                    grupo.RR = nuevo.Outcome / old.Outcome;
                    grupo.RRR = (1 - grupo.RR) * 100;
                }
                if (old.OutcomeLimpios > 0)
                {
                    grupo.RRLimpios = nuevo.OutcomeLimpios / old.OutcomeLimpios;
                    grupo.RRRLimpios = (1 - grupo.RRLimpios) * 100;
                }
                grupo.ADif = (old.Outcome - nuevo.Outcome) * 100;
                grupo.Nb_ADif = (old.OutcomeLimpios - nuevo.OutcomeLimpios) * 100;
                // The global totals accumulate with +=. The method must therefore run once per
                // simulation: a second call for the same sim would double every total and skew the
                // global RR.
                trial.EventosGlobalOld += old.Eventos;
                trial.EventosGlobalNew += nuevo.Eventos;
                trial.PacientesGlobalOld += old.Pacientes;
                trial.PacientesGlobalNew += nuevo.Pacientes;
                trial.PacientesPerdidosGlobalOld += old.PacientesPerdidos;
                trial.PacientesPerdidosGlobalNew += nuevo.PacientesPerdidos;
                trial.EventosGlobalOldLimpios += old.EventosLimpios;
                trial.EventosGlobalNewLimpios += nuevo.EventosLimpios;
            }
            // Example: old arm totals of 200 patients, 10 lost and 38 events give 0.2. New arm
            // totals of 200 patients, 0 lost and 30 events give 0.15. RRGlobal is then 0.75,
            // RRRGlobal 25 and ADifGlobal 5. The Limpios values use all 200 patients as the
            // denominator.
            double outOld = trial.PacientesGlobalOld > trial.PacientesPerdidosGlobalOld ? trial.EventosGlobalOld / (trial.PacientesGlobalOld - trial.PacientesPerdidosGlobalOld) : 0;
            double outNew = trial.PacientesGlobalNew > trial.PacientesPerdidosGlobalNew ? trial.EventosGlobalNew / (trial.PacientesGlobalNew - trial.PacientesPerdidosGlobalNew) : 0;
            double outOldLimpio = trial.PacientesGlobalOld > 0 ? trial.EventosGlobalOldLimpios / trial.PacientesGlobalOld : 0;
            double outNewLimpio = trial.PacientesGlobalNew > 0 ? trial.EventosGlobalNewLimpios / trial.PacientesGlobalNew : 0;
            if (outOld > 0)
            {
                trial.RRGlobal = outNew / outOld;
                trial.RRRGlobal = (1 - trial.RRGlobal) * 100;
            }
            if (outOldLimpio > 0)
            {
                trial.RRGlobalLimpios = outNewLimpio / outOldLimpio;
                trial.RRRGlobalLimpios = (1 - trial.RRGlobalLimpios) * 100;
            }
            trial.ADifGlobal = (outOld - outNew) * 100;
            trial.ADifGlobalLimpios = (outOldLimpio - outNewLimpio) * 100;
        }
        /// <summary>
        /// Reports a failure when any group of simulation sim has Eventos of zero or less, stopping
        /// at the first such group. Example: group events {12, 0, 9} stop at the second group and
        /// return true. With no groups the loop never runs and the result is false.
        /// </summary>
        public bool existeFallaEnTrial(int sim)
        {
            bool resultado=true;
            int j=0;
            while (j < cantGrupos && resultado!=false)
            {
                long evento = ((ColeccionVariablesAnailisis)((ArrayList)this.trials[sim])[j]).Eventos;
                if (evento <= 0)
                    resultado = false;
                else
                    resultado = true;
                j++;
            }
            return !resultado;
        }
        /// <summary>
        /// Reports a failure only when the group-level Eventos of all groups add up to zero or
        /// less, that is, when the trial has no events at all. These counts include lost patients'
        /// events, so a trial whose only events come from lost patients is not a failure.
        /// </summary>
        public bool existeFallaEnTrialTaylor(int sim)
        {
            bool resultado = true;
            int j = 0;
            int sumaEventos = 0;
            // resultado is not changed inside the loop, so the loop always visits all cantGrupos
            // groups.
            while (j < cantGrupos && resultado != false)
                sumaEventos += ((ColeccionVariablesAnailisis)((ArrayList)this.trials[sim])[j++]).Eventos;
            resultado = sumaEventos > 0;
            return !resultado;
        }
        /// <summary>
        /// Builds the Datos1 row of simulation nroSim from the logistic layout. The Rr/Rrr cells
        /// come from calcularValoresPorTrial, which must already have run for this simulation.
        /// </summary>
        public void guardarResultadosTrial(int nroSim)
        {
            String nombreGrupo,nombreVariable;
            double outcome,cantPacientes,PacPerdidos,cantPacientesCruzados;
            DataRow row = this.resultado.Tables["Datos1"].NewRow();
            
            // Sim is a String column. guardarResultadosFinales parses it back with int.Parse to
            // find the matching trial.
            row["Sim"] = nroSim;
            for (int i = 0; i < cantGrupos; i++)
            {
                nombreGrupo = ((GrupoTratamiento)estudio.Grupos[i]).Nombre;
                outcome = ((ColeccionVariablesAnailisis)((ArrayList)this.trials[nroSim])[i]).Eventos;
                cantPacientes = ((ColeccionVariablesAnailisis)((ArrayList)this.trials[nroSim])[i]).Pacientes;
                PacPerdidos = ((ColeccionVariablesAnailisis)((ArrayList)this.trials[nroSim])[i]).PacientesPerdidos;
                cantPacientesCruzados = ((ColeccionVariablesAnailisis)((ArrayList)this.trials[nroSim])[i]).PacientesCruzados;
                row["x_" + nombreGrupo] = outcome;
                row["n_" + nombreGrupo] = cantPacientes;
                row["n_p_" + nombreGrupo] = PacPerdidos;
                // Shares are fractions rounded to two decimals, not percentages. For example, 5
                // lost of 100 patients gives 0.05.
                row["%n_p_" + nombreGrupo] = Math.Round((PacPerdidos / cantPacientes), 2);
                row["n_c_" + nombreGrupo] = cantPacientesCruzados;
                row["%n_c_" + nombreGrupo] = Math.Round((cantPacientesCruzados / cantPacientes), 2);
                // The Out_ column is typed String, so the rounded outcome is stored as text.
                row["Out_" + nombreGrupo] = Math.Round(outcome / (cantPacientes - PacPerdidos), 2);
                // There is only one Rr and one Rrr column. With several non-control groups, each
                // one overwrites the cells, and the last in group order remains.
                if (!((GrupoTratamiento)estudio.Grupos[i]).EsControl)
                {
                    row["Rr"] = Math.Round(((ColeccionVariablesAnailisis)((ArrayList)this.trials[nroSim])[i]).RR, 3);
                    row["Rrr"] = Math.Round(((ColeccionVariablesAnailisis)((ArrayList)this.trials[nroSim])[i]).RRR, 3);
                }
                for (int j = 0; j < estudio.Modelo.Variables.Count; j++)
                {
                    nombreVariable = ((Variable)estudio.Modelo.Variables[j]).Nombre;
                    // For each variable, the cell holds how many of the group's patients have
                    // value index 1. Every model variable therefore needs at least two values.
                    row[nombreGrupo + "_" + nombreVariable] = ((EventoPorVariable)((ArrayList)((ColeccionVariablesAnailisis)((ArrayList)this.trials[nroSim])[i])[j])[1]).Pacientes;
                }
            }
            // A failed trial's row is built but not added, so Datos1 holds only successful
            // simulations. guardarResultadosFinales relies on this when it picks trials from
            // Datos1.
            if (!existeFallaEnTrial(nroSim)) 
                resultado.Tables["Datos1"].Rows.Add(row);
        }
        /// <summary>
        /// Builds the Datos1 row of simulation nroSim from the Taylor layout and always adds it,
        /// failed trials included. The group and global values come from
        /// calcularValoresPorTrialTaylor, which must run first for the same simulation.
        /// </summary>
        public void guardarResultadosTrialTaylor(int nroSim)
        {
            String nombreGrupo;
            double outcome,outcomeLimpio, cantPacientes, PacPerdidos, cantPacientesCruzados, cantPacientesNonComp, cantPacientesCrossNonComp;
            DataRow row = resultado.Tables["Datos1"].NewRow();
            
            row["Sim"] = nroSim;
            for (int i = 0; i < cantGrupos; i++)
            {
                nombreGrupo = ((GrupoTratamientoTaylor)estudio.Modelo.Grupos[i]).Nombre;
                // j picks the arm, 0 for old and 1 for new, and becomes the "_Trat_0"/"_Trat_1"
                // column suffix.
                for (int j = 0; j < cantSubgruposTrat; j++)
                {
                    outcome = ((EventoPorVariable)((ColeccionVariablesAnailisis)((ArrayList)trials[nroSim])[i])[j]).Eventos;
                    outcomeLimpio = ((EventoPorVariable)((ColeccionVariablesAnailisis)((ArrayList)trials[nroSim])[i])[j]).EventosLimpios;
                    cantPacientes = ((EventoPorVariable)((ColeccionVariablesAnailisis)((ArrayList)trials[nroSim])[i])[j]).Pacientes;
                    PacPerdidos = ((EventoPorVariable)((ColeccionVariablesAnailisis)((ArrayList)trials[nroSim])[i])[j]).PacientesPerdidos;
                    cantPacientesCruzados = ((EventoPorVariable)((ColeccionVariablesAnailisis)((ArrayList)trials[nroSim])[i])[j]).PacientesCruzados;
                    cantPacientesNonComp = ((EventoPorVariable)((ColeccionVariablesAnailisis)((ArrayList)trials[nroSim])[i])[j]).PacientesNonComp;
                    cantPacientesCrossNonComp = ((EventoPorVariable)((ColeccionVariablesAnailisis)((ArrayList)trials[nroSim])[i])[j]).PacientesCrossNonComp;
                    
                    row["x_" + nombreGrupo + "_Trat_" + j] = outcome;
                    row["Nb_x_" + nombreGrupo + "_Trat_" + j] = outcomeLimpio;
                    row["n_" + nombreGrupo + "_Trat_" + j] = cantPacientes;
                    row["n_p_" + nombreGrupo + "_Trat_" + j] = PacPerdidos;
                    row["n_c_" + nombreGrupo + "_Trat_" + j] = cantPacientesCruzados;
                    row["n_nc_" + nombreGrupo + "_Trat_" + j] = cantPacientesNonComp;
                    row["n_cnc_" + nombreGrupo + "_Trat_" + j] = cantPacientesCrossNonComp;
                    // An arm with no patients gets 0 in every share and outcome cell, so no
                    // division by a zero patient count happens.
                    if (cantPacientes > 0)
                    {
                        row["%n_p_" + nombreGrupo + "_Trat_" + j] = Math.Round((PacPerdidos / cantPacientes), 2);
                        row["%n_c_" + nombreGrupo + "_Trat_" + j] = Math.Round((cantPacientesCruzados / cantPacientes), 2);
                        // Out_ divides by patients not lost, while Nb_Out_ divides by all
                        // patients, mirroring Outcome and OutcomeLimpios.
                        row["Out_" + nombreGrupo + "_Trat_" + j] = Math.Round(outcome / (cantPacientes - PacPerdidos), 2);
                        row["Nb_Out_" + nombreGrupo + "_Trat_" + j] = Math.Round(outcomeLimpio / cantPacientes, 2);
                    }
                    else
                    {
                        row["%n_p_" + nombreGrupo + "_Trat_" + j] = 0;
                        row["%n_c_" + nombreGrupo + "_Trat_" + j] = 0;
                        row["Out_" + nombreGrupo + "_Trat_" + j] = 0;
                        row["Nb_Out_" + nombreGrupo + "_Trat_" + j] = 0;
                    }
                }
                
                // These values are whatever calcularValoresPorTrialTaylor left on the group. When
                // that group's old outcome was 0, RR/RRR and their Limpios forms were not
                // recomputed.
                row["Rr_" + nombreGrupo] = ((ColeccionVariablesAnailisis)((ArrayList)trials[nroSim])[i]).RR;
                row["Rrr_" + nombreGrupo] = ((ColeccionVariablesAnailisis)((ArrayList)trials[nroSim])[i]).RRR;
                row["ADif_" + nombreGrupo] = ((ColeccionVariablesAnailisis)((ArrayList)trials[nroSim])[i]).ADif;
                row["Nb_Rr_" + nombreGrupo] = ((ColeccionVariablesAnailisis)((ArrayList)trials[nroSim])[i]).RRLimpios;
                row["Nb_Rrr_" + nombreGrupo] = ((ColeccionVariablesAnailisis)((ArrayList)trials[nroSim])[i]).RRRLimpios;
                row["Nb_ADif_" + nombreGrupo] = ((ColeccionVariablesAnailisis)((ArrayList)trials[nroSim])[i]).Nb_ADif;
            }

            // The global event, patient and lost totals written here are what calcularPorcPvalue
            // later reads back from Datos1 to rebuild each trial's 2x2 table.
            row["RRGlobal"] = ((ColeccionGrupoTratamientoTaylor)trials[nroSim]).RRGlobal;
            row["RRRGlobal"] = ((ColeccionGrupoTratamientoTaylor)trials[nroSim]).RRRGlobal;
            row["ADifGlobal"] = ((ColeccionGrupoTratamientoTaylor)trials[nroSim]).ADifGlobal;
            row["EventosOld"] = ((ColeccionGrupoTratamientoTaylor)trials[nroSim]).EventosGlobalOld;
            row["EventosNew"] = ((ColeccionGrupoTratamientoTaylor)trials[nroSim]).EventosGlobalNew;
            row["Nb_RRGlobal"] = ((ColeccionGrupoTratamientoTaylor)trials[nroSim]).RRGlobalLimpios;
            row["Nb_RRRGlobal"] = ((ColeccionGrupoTratamientoTaylor)trials[nroSim]).RRRGlobalLimpios;
            row["Nb_ADifGlobal"] = ((ColeccionGrupoTratamientoTaylor)trials[nroSim]).ADifGlobalLimpios;
            row["Nb_EventosOld"] = ((ColeccionGrupoTratamientoTaylor)trials[nroSim]).EventosGlobalOldLimpios;
            row["Nb_EventosNew"] = ((ColeccionGrupoTratamientoTaylor)trials[nroSim]).EventosGlobalNewLimpios;
            row["PacientesOld"] = ((ColeccionGrupoTratamientoTaylor)trials[nroSim]).PacientesGlobalOld;
            row["PacientesNew"] = ((ColeccionGrupoTratamientoTaylor)trials[nroSim]).PacientesGlobalNew;
            row["PerdidosOld"] = ((ColeccionGrupoTratamientoTaylor)trials[nroSim]).PacientesPerdidosGlobalOld;
            row["PerdidosNew"] = ((ColeccionGrupoTratamientoTaylor)trials[nroSim]).PacientesPerdidosGlobalNew;
            resultado.Tables["Datos1"].Rows.Add(row);
        }

        /// <summary>
        /// Summarises the trials stored in Datos1; failed trials are not among them. Shares and
        /// outcomes are mean percentages, N the mean patients per trial.
        /// </summary>
        public void guardarResultadosFinales()
        {
            // The Sim value of each Datos1 row selects its trial, so only successful trials enter
            // the averages. Each trial carries equal weight.
            ArrayList guardados = new ArrayList();
            foreach (DataRow r in resultado.Tables["Datos1"].Rows)
                guardados.Add(trials[int.Parse(r["Sim"].ToString())]);
            // Index s of these arrays follows the order of guardados. guardarIntervalo sorts them
            // afterwards.
            double[] rr = new double[guardados.Count];
            double[] rrr = new double[guardados.Count];
            // Datos2 gets one row per value of each discrete variable, labelled by the value's
            // Etiqueta, with one percentage column per group.
            for (int k = 0; k < cantVariables; k++)
                for (int h = 0; h < ((VariableDiscreta)estudio.Modelo.Variables[k]).Valores.Count; h++)
                {
                    DataRow row2 = resultado.Tables["Datos2"].NewRow();
                    row2["NombreValor"] = ((ValorDiscreto)((VariableDiscreta)estudio.Modelo.Variables[k]).Valores[h]).Etiqueta;
                    for (int j = 0; j < cantGrupos; j++)
                    {
                        double porc = 0;
                        foreach (ArrayList trial in guardados)
                            porc += (double)((EventoPorVariable)((ArrayList)((ColeccionVariablesAnailisis)trial[j])[k])[h]).Pacientes / ((ColeccionVariablesAnailisis)trial[j]).Pacientes * 100;
                        row2["% " + ((GrupoTratamiento)estudio.Grupos[j]).Nombre] = Math.Round(porc / guardados.Count, 2);
                    }
                    resultado.Tables["Datos2"].Rows.Add(row2);
                }
            DataRow row3 = resultado.Tables["Datos3"].NewRow();
            row3["Nombre"] = estudio.ResultadoPrimario;
            for (int j = 0; j < cantGrupos; j++)
            {
                double porc = 0, pac = 0;
                for (int s = 0; s < guardados.Count; s++)
                {
                    ColeccionVariablesAnailisis grupo = (ColeccionVariablesAnailisis)((ArrayList)guardados[s])[j];
                    // The outcome percentage is computed per trial and then averaged. Example: 20
                    // events among 110 patients with 10 lost gives 20.
                    porc += (double)grupo.Eventos / (grupo.Pacientes - grupo.PacientesPerdidos) * 100;
                    pac += grupo.Pacientes;
                    // Only non-control groups fill rr/rrr. With several of them, the later group
                    // overwrites the same index s. With none, the entries stay 0.
                    if (!((GrupoTratamiento)estudio.Grupos[j]).EsControl)
                    {
                        rr[s] = grupo.RR;
                        rrr[s] = grupo.RRR;
                    }
                }
                row3["% " + ((GrupoTratamiento)estudio.Grupos[j]).Nombre] = Math.Round(porc / guardados.Count, 2);
                row3["N " + ((GrupoTratamiento)estudio.Grupos[j]).Nombre] = Math.Round(pac / guardados.Count, 2);
            }
            // The logistic Datos3 has no aloneRR column, so guardarIntervalo writes only the "mean
            // (low - high)" text here.
            guardarIntervalo(row3, "", "RR", rr);
            guardarIntervalo(row3, "", "RRR", rrr);
            resultado.Tables["Datos3"].Rows.Add(row3);
        }
        /// <summary>
        /// Summarises every stored trial: Datos2 holds each group's mean share of each arm's
        /// patients, Datos3 each group's outcomes, N and RR/RRR, Datos5 the same for all groups
        /// together. Shares and outcomes are in percent. PValueFisher holds the percentage of
        /// trials with p under 0.05.
        /// </summary>
        public void guardarResultadosFinalesTaylor()
        {
            // Counts every trial, failed ones included, because the Taylor path stores and
            // computes them all.
            int cantSim = trials.Count;
            // These arrays are reused for every group and then for Datos5. Each index s is
            // rewritten before guardarIntervalo sorts the array, so the in-place sort never leaks
            // values from one group into the next.
            double[] rr = new double[cantSim], rrr = new double[cantSim], rrLimpio = new double[cantSim], rrrLimpio = new double[cantSim];
            String[] brazo = { "Old", "New" };
            for (int i = 0; i < cantGrupos; i++)
            {
                DataRow row2 = resultado.Tables["Datos2"].NewRow();
                DataRow row3 = resultado.Tables["Datos3"].NewRow();
                // The group name labels both the Datos2 share row and the Datos3 outcome row.
                row2["NombreValor"] = row3["Group"] = ((GrupoTratamientoTaylor)estudio.Modelo.Grupos[i]).Nombre;
                double[] parte = new double[cantSubgruposTrat], outcome = new double[cantSubgruposTrat], pac = new double[cantSubgruposTrat];
                for (int s = 0; s < cantSim; s++)
                {
                    ColeccionGrupoTratamientoTaylor trial = (ColeccionGrupoTratamientoTaylor)trials[s];
                    ColeccionVariablesAnailisis grupo = (ColeccionVariablesAnailisis)trial[i];
                    for (int j = 0; j < cantSubgruposTrat; j++)
                    {
                        // The arm's patients in this group are divided by that arm's patients over
                        // the whole trial. Example: 60 of 200 old-arm patients gives 0.30, which
                        // becomes 30.00 after averaging and scaling below. The trial totals are
                        // only set after calcularValoresPorTrialTaylor has run.
                        parte[j] += ((EventoPorVariable)grupo[j]).Pacientes / (j == 0 ? trial.PacientesGlobalOld : trial.PacientesGlobalNew);
                        // Outcome is a fraction, turned into a percentage when the mean is written
                        // below.
                        outcome[j] += ((EventoPorVariable)grupo[j]).Outcome;
                        pac[j] += ((EventoPorVariable)grupo[j]).Pacientes;
                    }
                    rr[s] = grupo.RR;
                    rrr[s] = grupo.RRR;
                    rrLimpio[s] = grupo.RRLimpios;
                    rrrLimpio[s] = grupo.RRRLimpios;
                }
                for (int j = 0; j < cantSubgruposTrat; j++)
                {
                    row2[brazo[j]] = Math.Round(parte[j] / cantSim * 100, 2);
                    row3["% " + brazo[j]] = Math.Round(outcome[j] / cantSim * 100, 2);
                    row3["N " + brazo[j]] = Math.Round(pac[j] / cantSim, 2);
                }
                guardarIntervalo(row3, "", "RR", rr);
                guardarIntervalo(row3, "", "RRR", rrr);
                guardarIntervalo(row3, "Nb_", "RR", rrLimpio);
                guardarIntervalo(row3, "Nb_", "RRR", rrrLimpio);
                resultado.Tables["Datos2"].Rows.Add(row2);
                resultado.Tables["Datos3"].Rows.Add(row3);
            }
            // Datos5 gets one "Total" row built from each trial's totals over all groups, rather
            // than from any single group.
            DataRow row5 = resultado.Tables["Datos5"].NewRow();
            row5["nombre"] = "Total";
            double outOld = 0, outNew = 0, pacOld = 0, pacNew = 0;
            for (int s = 0; s < cantSim; s++)
            {
                ColeccionGrupoTratamientoTaylor trial = (ColeccionGrupoTratamientoTaylor)trials[s];
                // Recomputes each trial's global outcome exactly as calcularValoresPorTrialTaylor
                // does. The mean then weighs every trial equally, whatever its size.
                outOld += trial.PacientesGlobalOld > trial.PacientesPerdidosGlobalOld ? trial.EventosGlobalOld / (trial.PacientesGlobalOld - trial.PacientesPerdidosGlobalOld) : 0;
                outNew += trial.PacientesGlobalNew > trial.PacientesPerdidosGlobalNew ? trial.EventosGlobalNew / (trial.PacientesGlobalNew - trial.PacientesPerdidosGlobalNew) : 0;
                pacOld += trial.PacientesGlobalOld;
                pacNew += trial.PacientesGlobalNew;
                rr[s] = trial.RRGlobal;
                rrr[s] = trial.RRRGlobal;
                rrLimpio[s] = trial.RRGlobalLimpios;
                rrrLimpio[s] = trial.RRRGlobalLimpios;
            }
            row5["% Old"] = Math.Round(outOld / cantSim * 100, 2);
            row5["% New"] = Math.Round(outNew / cantSim * 100, 2);
            row5["N Old"] = Math.Round(pacOld / cantSim, 2);
            row5["N New"] = Math.Round(pacNew / cantSim, 2);
            guardarIntervalo(row5, "", "RR", rr);
            guardarIntervalo(row5, "", "RRR", rrr);
            guardarIntervalo(row5, "Nb_", "RR", rrLimpio);
            guardarIntervalo(row5, "Nb_", "RRR", rrrLimpio);
            resultado.Tables["Datos5"].Rows.Add(row5);
            // calcularPorcPvalue returns one double, and Rows.Add with that single value makes a
            // one-cell row in the Valor column. It must run after all Datos1 rows exist, since it
            // reads them and fills their PValueFisher cells.
            resultado.Tables["PValueFisher"].Rows.Add(calcularPorcPvalue(0.05));
        }
        /// <summary>
        /// Writes "mean (low - high)" of the values into prefijo + nombre, where low and high are
        /// the 2.5 and 97.5 percentiles (nearest rank), and the three parts into the alone, low
        /// and high columns where the table has them. The values are sorted in place. With no
        /// values the row is left as it is.
        /// </summary>
        private void guardarIntervalo(DataRow row, String prefijo, String nombre, double[] valores)
        {
            if (valores.Length == 0)
                return;
            // The caller's array is left sorted, so its indexes no longer match trial order after
            // this call.
            Array.Sort(valores);
            double media = 0;
            foreach (double v in valores)
                media += v;
            media = Math.Round(media / valores.Length, 2);
            // Example: with 10 values, ceil(0.25)-1 is 0 and ceil(9.75)-1 is 9, so low is the
            // smallest value and high the largest. With 1000 values, low is the 25th smallest and
            // high the 975th.
            double low = Math.Round(valores[(int)Math.Ceiling(valores.Length * 0.025) - 1], 2);
            double high = Math.Round(valores[(int)Math.Ceiling(valores.Length * 0.975) - 1], 2);
            row[prefijo + nombre] = media + " (" + low + " - " + high + ")";
            // Only the alone column is checked. Any table that has it must also have the low and
            // high columns, or the row indexer throws.
            if (row.Table.Columns.Contains(prefijo + "alone" + nombre))
            {
                row[prefijo + "alone" + nombre] = media;
                row[prefijo + "low" + nombre] = low;
                row[prefijo + "high" + nombre] = high;
            }
        }
        
        /// <summary>
        /// Defines the logistic output tables. Column names are built from group and variable
        /// names, so group names must be distinct: a repeated name makes Columns.Add throw a
        /// DuplicateNameException.
        /// </summary>
        private void crearTablaResultado()
        {
            resultado = new DataSet();
            String nombreGrupo;
            DataTable dtDatos1 = new DataTable("Datos1");
            // Sim is text here. guardarResultadosFinales parses it back to an integer index.
            dtDatos1.Columns.Add(new DataColumn("Sim", typeof(String)));                
            for (int j = 0; j < estudio.Grupos.Count; j++)
            {
                nombreGrupo = ((GrupoTratamiento)estudio.Grupos[j]).Nombre;
                dtDatos1.Columns.Add(new DataColumn("n_" + nombreGrupo, typeof(int)));
                dtDatos1.Columns.Add(new DataColumn("n_p_" + nombreGrupo, typeof(int)));
                dtDatos1.Columns.Add(new DataColumn("%n_p_" + nombreGrupo, typeof(double)));
                dtDatos1.Columns.Add(new DataColumn("n_c_" + nombreGrupo, typeof(int)));
                dtDatos1.Columns.Add(new DataColumn("%n_c_" + nombreGrupo, typeof(double)));
            }
            for (int j = 0; j < estudio.Grupos.Count; j++)
            {
                nombreGrupo = ((GrupoTratamiento)estudio.Grupos[j]).Nombre;
                dtDatos1.Columns.Add(new DataColumn("x_" + nombreGrupo, typeof(int)));
            }
            for (int j = 0; j < estudio.Grupos.Count; j++)
            {
                nombreGrupo = ((GrupoTratamiento)estudio.Grupos[j]).Nombre;
                dtDatos1.Columns.Add(new DataColumn("Out_" + nombreGrupo, typeof(String)));
            }
            for (int j = 0; j < estudio.Grupos.Count; j++)
                if (!((GrupoTratamiento)estudio.Grupos[j]).EsControl)
            {
                nombreGrupo = ((GrupoTratamiento)estudio.Grupos[j]).Nombre;
                // "Rr" and "Rrr" are added once, whatever the number of non-control groups.
                if (!dtDatos1.Columns.Contains("Rr"))
                {
                    dtDatos1.Columns.Add(new DataColumn("Rr", typeof(String)));
                    dtDatos1.Columns.Add(new DataColumn("Rrr", typeof(String)));
                }
            }
            for (int j = 0; j < estudio.Grupos.Count; j++)
            {
                nombreGrupo = ((GrupoTratamiento)estudio.Grupos[j]).Nombre;
                for (int k = 0; k < estudio.Modelo.Variables.Count; k++)
                {
                    String nombreVariable = ((Variable)estudio.Modelo.Variables[k]).Nombre;
                    // Each group-variable column holds the patient count that
                    // guardarResultadosTrial writes, stored as text.
                    dtDatos1.Columns.Add(new DataColumn(nombreGrupo + "_" + nombreVariable, typeof(String)));
                }
            }
            resultado.Tables.Add(dtDatos1);
            DataTable dtDatos2 = new DataTable("Datos2");
            dtDatos2.Columns.Add(new DataColumn("NombreValor", typeof(String)));
            DataTable dtDatos3 = new DataTable("Datos3");
            dtDatos3.Columns.Add(new DataColumn("Nombre", typeof(String)));
            foreach (GrupoTratamiento g in estudio.Grupos)
            {
                // Datos2 and Datos3 share the "% " + group name column form, which
                // guardarResultadosFinales fills with mean percentages.
                dtDatos2.Columns.Add(new DataColumn("% " + g.Nombre, typeof(Double)));
                dtDatos3.Columns.Add(new DataColumn("% " + g.Nombre, typeof(Double)));
            }
            foreach (GrupoTratamiento g in estudio.Grupos)
            {
                dtDatos3.Columns.Add(new DataColumn("N " + g.Nombre, typeof(Double)));
            }
            // Plain text columns for the "mean (low - high)" strings of guardarIntervalo. This
            // layout has no alone, low or high columns.
            dtDatos3.Columns.Add(new DataColumn("RR", typeof(String)));
            dtDatos3.Columns.Add(new DataColumn("RRR", typeof(String)));
            DataTable dtFrRR = new DataTable("FrecRR");
            dtFrRR.Columns.Add(new DataColumn("x", typeof(Double)));
            dtFrRR.Columns.Add(new DataColumn("n", typeof(int)));
            dtFrRR.Columns.Add(new DataColumn("N", typeof(int)));
            
            DataTable dtDatos4 = new DataTable("Datos4");
            dtDatos4.Columns.Add(new DataColumn("cantSim", typeof(int)));
            dtDatos4.Columns.Add(new DataColumn("RR", typeof(double)));            
            
            resultado.Tables.Add(dtDatos2);
            resultado.Tables.Add(dtDatos3);
            resultado.Tables.Add(dtFrRR);
            resultado.Tables.Add(dtDatos4);

        }
        /// <summary>
        /// Defines the Taylor output tables. Per-arm Datos1 columns carry a "_Trat_0" or "_Trat_1"
        /// suffix after the group name, so group names must be distinct here as well.
        /// </summary>
        private void crearTablaResultadoTaylor()
        {
            this.resultado = new DataSet();
            String nombreGrupo;
            DataTable dtDatos1 = new DataTable("Datos1");
            dtDatos1.Columns.Add(new DataColumn("Sim", typeof(String)));
            for (int i = 0; i < cantGrupos; i++)
            {
                nombreGrupo = ((GrupoTratamientoTaylor)estudio.Modelo.Grupos[i]).Nombre;
                for (int j = 0; j < cantSubgruposTrat; j++)
                {
                    dtDatos1.Columns.Add(new DataColumn("n_" + nombreGrupo + "_Trat_" + j, typeof(int)));
                    dtDatos1.Columns.Add(new DataColumn("n_p_" + nombreGrupo + "_Trat_" + j, typeof(int)));
                    dtDatos1.Columns.Add(new DataColumn("%n_p_" + nombreGrupo + "_Trat_" + j, typeof(double)));
                    dtDatos1.Columns.Add(new DataColumn("n_c_" + nombreGrupo + "_Trat_" + j, typeof(int)));
                    dtDatos1.Columns.Add(new DataColumn("%n_c_" + nombreGrupo + "_Trat_" + j, typeof(double)));
                    dtDatos1.Columns.Add(new DataColumn("n_nc_" + nombreGrupo + "_Trat_" + j, typeof(int)));
                    dtDatos1.Columns.Add(new DataColumn("%n_nc_" + nombreGrupo + "_Trat_" + j, typeof(double)));
                    dtDatos1.Columns.Add(new DataColumn("n_cnc_" + nombreGrupo + "_Trat_" + j, typeof(int)));
                    dtDatos1.Columns.Add(new DataColumn("%n_cnc_" + nombreGrupo + "_Trat_" + j, typeof(double)));
                }
            }
            for (int i = 0; i < cantGrupos; i++)
                for (int j = 0; j < cantSubgruposTrat; j++)
                {
                    nombreGrupo = ((GrupoTratamientoTaylor)estudio.Modelo.Grupos[i]).Nombre;
                    dtDatos1.Columns.Add(new DataColumn("x_" + nombreGrupo + "_Trat_" + j, typeof(int)));
                }
            for (int i = 0; i < cantGrupos; i++)
                for (int j = 0; j < cantSubgruposTrat; j++)
                {
                    nombreGrupo = ((GrupoTratamientoTaylor)estudio.Modelo.Grupos[i]).Nombre;
                    dtDatos1.Columns.Add(new DataColumn("Nb_x_" + nombreGrupo + "_Trat_" + j, typeof(int)));
                }
            for (int i = 0; i < cantGrupos; i++)
                for (int j = 0; j < cantSubgruposTrat; j++)
                {
                    nombreGrupo = ((GrupoTratamientoTaylor)estudio.Modelo.Grupos[i]).Nombre;
                    dtDatos1.Columns.Add(new DataColumn("Out_" + nombreGrupo + "_Trat_" + j, typeof(String)));
                }
            for (int i = 0; i < cantGrupos; i++)
                for (int j = 0; j < cantSubgruposTrat; j++)
                {
                    nombreGrupo = ((GrupoTratamientoTaylor)estudio.Modelo.Grupos[i]).Nombre;
                    dtDatos1.Columns.Add(new DataColumn("Nb_Out_" + nombreGrupo + "_Trat_" + j, typeof(String)));
                }
            for (int i = 0; i < cantGrupos; i++)
            {
                nombreGrupo = ((GrupoTratamientoTaylor)estudio.Modelo.Grupos[i]).Nombre;
                // The per-group RR, RRR and ADif cells are doubles, while the Nb_ versions below
                // are String columns that store their values as text.
                dtDatos1.Columns.Add(new DataColumn("Rr_" + nombreGrupo, typeof(double)));
                dtDatos1.Columns.Add(new DataColumn("Rrr_" + nombreGrupo, typeof(double)));
                dtDatos1.Columns.Add(new DataColumn("ADif_" + nombreGrupo, typeof(double)));
            }
            for (int i = 0; i < cantGrupos; i++)
            {
                nombreGrupo = ((GrupoTratamientoTaylor)estudio.Modelo.Grupos[i]).Nombre;
                dtDatos1.Columns.Add(new DataColumn("Nb_Rr_" + nombreGrupo, typeof(String)));
                dtDatos1.Columns.Add(new DataColumn("Nb_Rrr_" + nombreGrupo, typeof(String)));
                dtDatos1.Columns.Add(new DataColumn("Nb_ADif_" + nombreGrupo, typeof(String)));
            }
            dtDatos1.Columns.Add(new DataColumn("RRGlobal", typeof(double)));
            dtDatos1.Columns.Add(new DataColumn("RRRGlobal", typeof(double)));
            dtDatos1.Columns.Add(new DataColumn("AdifGlobal", typeof(double)));
            dtDatos1.Columns.Add(new DataColumn("EventosOld", typeof(double)));
            dtDatos1.Columns.Add(new DataColumn("EventosNew", typeof(double)));
            dtDatos1.Columns.Add(new DataColumn("PacientesOld", typeof(double)));
            dtDatos1.Columns.Add(new DataColumn("PacientesNew", typeof(double)));
            dtDatos1.Columns.Add(new DataColumn("PerdidosOld", typeof(double)));
            dtDatos1.Columns.Add(new DataColumn("PerdidosNew", typeof(double)));
            dtDatos1.Columns.Add(new DataColumn("Nb_RRGlobal", typeof(double)));
            dtDatos1.Columns.Add(new DataColumn("Nb_RRRGlobal", typeof(double)));
            dtDatos1.Columns.Add(new DataColumn("Nb_ADifGlobal", typeof(double)));
            dtDatos1.Columns.Add(new DataColumn("Nb_EventosOld", typeof(double)));
            dtDatos1.Columns.Add(new DataColumn("Nb_EventosNew", typeof(double)));
            // Left empty when the row is added. calcularPorcPvalue later writes each row's p-value
            // into it through a DataView.
            dtDatos1.Columns.Add(new DataColumn("PValueFisher", typeof(double)));


            resultado.Tables.Add(dtDatos1);
            DataTable dtDatos2 = new DataTable("Datos2");
            dtDatos2.Columns.Add(new DataColumn("NombreValor", typeof(String)));
            DataTable dtDatos3 = new DataTable("Datos3");
            dtDatos3.Columns.Add(new DataColumn("Group", typeof(String)));

            dtDatos2.Columns.Add(new DataColumn("Old", typeof(Double)));
            dtDatos2.Columns.Add(new DataColumn("New", typeof(Double)));

            dtDatos3.Columns.Add(new DataColumn("% Old", typeof(Double)));
            dtDatos3.Columns.Add(new DataColumn("% New", typeof(Double)));
            dtDatos3.Columns.Add(new DataColumn("N Old", typeof(Double)));
            dtDatos3.Columns.Add(new DataColumn("N New", typeof(Double)));
            // The split alone, low and high columns are String typed, so the doubles that
            // guardarIntervalo writes are stored as text.
            dtDatos3.Columns.Add(new DataColumn("RR", typeof(String)));
            dtDatos3.Columns.Add(new DataColumn("aloneRR", typeof(String)));
            dtDatos3.Columns.Add(new DataColumn("lowRR", typeof(String)));
            dtDatos3.Columns.Add(new DataColumn("highRR", typeof(String)));
            dtDatos3.Columns.Add(new DataColumn("RRR", typeof(String)));
            dtDatos3.Columns.Add(new DataColumn("aloneRRR", typeof(String)));
            dtDatos3.Columns.Add(new DataColumn("lowRRR", typeof(String)));
            dtDatos3.Columns.Add(new DataColumn("highRRR", typeof(String)));
            dtDatos3.Columns.Add(new DataColumn("Nb_RR", typeof(String)));
            dtDatos3.Columns.Add(new DataColumn("Nb_aloneRR", typeof(String)));
            dtDatos3.Columns.Add(new DataColumn("Nb_lowRR", typeof(String)));
            dtDatos3.Columns.Add(new DataColumn("Nb_highRR", typeof(String)));
            dtDatos3.Columns.Add(new DataColumn("Nb_RRR", typeof(String)));
            dtDatos3.Columns.Add(new DataColumn("Nb_aloneRRR", typeof(String)));
            dtDatos3.Columns.Add(new DataColumn("Nb_lowRRR", typeof(String)));
            dtDatos3.Columns.Add(new DataColumn("Nb_highRRR", typeof(String)));

            DataTable dtFrRR = new DataTable("FrecRR");
            dtFrRR.Columns.Add(new DataColumn("x", typeof(Double)));
            dtFrRR.Columns.Add(new DataColumn("n", typeof(int)));
            dtFrRR.Columns.Add(new DataColumn("N", typeof(int)));

            DataTable dtDatos4 = new DataTable("Datos4");
            dtDatos4.Columns.Add(new DataColumn("cantSim", typeof(int)));
            dtDatos4.Columns.Add(new DataColumn("RR", typeof(double)));

            DataTable dtDatos5 = new DataTable("Datos5");
            
            dtDatos5.Columns.Add(new DataColumn("nombre", typeof(String)));
            dtDatos5.Columns.Add(new DataColumn("% Old", typeof(Double)));
            dtDatos5.Columns.Add(new DataColumn("% New", typeof(Double)));
            dtDatos5.Columns.Add(new DataColumn("N Old", typeof(Double)));
            dtDatos5.Columns.Add(new DataColumn("N New", typeof(Double)));
            dtDatos5.Columns.Add(new DataColumn("RR", typeof(String)));
            dtDatos5.Columns.Add(new DataColumn("RRR", typeof(String)));
            dtDatos5.Columns.Add(new DataColumn("Nb_RR", typeof(String)));
            dtDatos5.Columns.Add(new DataColumn("Nb_RRR", typeof(String)));
            dtDatos5.Columns.Add(new DataColumn("aloneRR", typeof(String)));
            dtDatos5.Columns.Add(new DataColumn("aloneRRR", typeof(String)));
            dtDatos5.Columns.Add(new DataColumn("lowRR", typeof(String)));
            dtDatos5.Columns.Add(new DataColumn("highRR", typeof(String)));
            dtDatos5.Columns.Add(new DataColumn("lowRRR", typeof(String)));
            dtDatos5.Columns.Add(new DataColumn("highRRR", typeof(String)));
            dtDatos5.Columns.Add(new DataColumn("Nb_aloneRR", typeof(String)));
            dtDatos5.Columns.Add(new DataColumn("Nb_aloneRRR", typeof(String)));
            dtDatos5.Columns.Add(new DataColumn("Nb_lowRR", typeof(String)));
            dtDatos5.Columns.Add(new DataColumn("Nb_highRR", typeof(String)));
            dtDatos5.Columns.Add(new DataColumn("Nb_lowRRR", typeof(String)));
            dtDatos5.Columns.Add(new DataColumn("Nb_highRRR", typeof(String)));

            DataTable dtDatos6 = new DataTable("Datos6");
            dtDatos6.Columns.Add(new DataColumn("Old", typeof(String)));
            dtDatos6.Columns.Add(new DataColumn("New", typeof(String)));
            // Datos6 gets a single row naming the two arms from group 0's subgroups only. That
            // group must have at least two subgroups.
            DataRow rowDatos6 = dtDatos6.NewRow();
            rowDatos6["Old"] = ((SubgrupoTratamientoTaylor)((GrupoTratamientoTaylor)estudio.Modelo.Grupos[0]).Subgrupos[0]).Nombre;
            rowDatos6["New"] = ((SubgrupoTratamientoTaylor)((GrupoTratamientoTaylor)estudio.Modelo.Grupos[0]).Subgrupos[1]).Nombre;
            dtDatos6.Rows.Add(rowDatos6);

            // Only the columns are defined here. The constructor then calls
            // calcularResultadoTeorico, which adds the one row.
            DataTable dtDatos7 = new DataTable("Datos7");
            dtDatos7.Columns.Add(new DataColumn("RrGlobal", typeof(String)));
            dtDatos7.Columns.Add(new DataColumn("RrrGlobal", typeof(String)));
            for(int j=0;j<estudio.Modelo.Grupos.Count;j++)
            {
                nombreGrupo = ((GrupoTratamientoTaylor)estudio.Modelo.Grupos[j]).Nombre;
                dtDatos7.Columns.Add(new DataColumn("Rr_" + nombreGrupo, typeof(String)));
                dtDatos7.Columns.Add(new DataColumn("Rrr_" + nombreGrupo, typeof(String)));
            }
            
            // Receives the single row that guardarResultadosFinalesTaylor adds, holding the
            // percentage of trials under the p-value cutoff.
            DataTable dtPValueFisher = new DataTable("PValueFisher");
            dtPValueFisher.Columns.Add(new DataColumn("Valor", typeof(double)));
            

            // The tables are added in this order, but the shown code always looks them up by name.
            resultado.Tables.Add(dtDatos5);
            resultado.Tables.Add(dtDatos2);
            resultado.Tables.Add(dtDatos3);
            resultado.Tables.Add(dtFrRR);
            resultado.Tables.Add(dtDatos4);
            resultado.Tables.Add(dtDatos6);
            resultado.Tables.Add(dtDatos7);
            resultado.Tables.Add(dtPValueFisher);
            

        }
        /// <summary>
        /// Returns the DataSet built in the constructor. Assignments are ignored, so the same
        /// DataSet is always returned.
        /// </summary>
        public DataSet Resultado
        {
            get{return this.resultado;}
            set{}
        }
        /// <summary>
        /// Reads the failed-trial counter. Assignments are ignored.
        /// </summary>
        public int CantidadDeFallidos
        {
            get { return cantTrialFallidos; }
            set { }
        }
        /// <summary>
        /// Computes a chi-square statistic for the 2x2 table (a, b, c, d) as
        /// N(ad-bc)²/((a+b)(a+c)(b+d)(c+d)), then maps it to a stepped p-value instead of a
        /// continuous one.
        /// </summary>
        private double calcularPValueChiCuardado(double a, double b, double c, double d)
        {
            // Example: a=400, b=10, c=600, d=990 gives N=2000 and ad-bc=390000. The numerator is
            // 2000×390000², about 3.04e14, and the denominator is 410×1000×1000×1590, about
            // 6.52e11. The statistic is about 466.6.
            double valordeChi= ((a + b + c + d) * (float)Math.Pow((a * d - b * c), 2))/((a + b) * (a + c) * (b + d) * (c + d));
                       
            double ChiOrgPValue  = 0;
            // Each band returns one fixed p step: under 1.642 gives 0.20, then 0.10, 0.05, 0.02,
            // 0.01 and 0.001, and 10.827 or more gives 0. The 466.6 above therefore yields 0.
            if (valordeChi < 1.642)
                ChiOrgPValue = 0.20F;
            else
                if (valordeChi < 2.706)
                    ChiOrgPValue = 0.10F;
                else
                    if (valordeChi < 3.841)
                        ChiOrgPValue = 0.05F;
                    else
                        if (valordeChi < 5.412)
                            ChiOrgPValue = 0.02F;
                        else
                            if (valordeChi < 6.635)
                                ChiOrgPValue = 0.01F;
                            else
                                if (valordeChi < 10.827)
                                    ChiOrgPValue = 0.001F;
                                else
                                    ChiOrgPValue = 0;

            return ChiOrgPValue;
        }
        /// <summary>
        /// Computes a p-value for every Datos1 row, stores it in that row, and returns the
        /// percentage of rows whose p-value is below porc, rounded to two decimals.
        /// </summary>
        private double calcularPorcPvalue(double porc)
        {
            DataView dv = new DataView(resultado.Tables["Datos1"]);
            
            // The sort only changes the order in which rows are visited. The count and the stored
            // p-values do not depend on it.
            dv.Sort = "RRGlobal ASC";
            double EventNew;
            double EventOld;
            double PatientNew;
            double PatientOld;
            double PerdOld;
            double PerdNew;

            double dbPValCount = 0;
            double dbPValCountPerc = 0;
            double dbPVal = 0;
                        
            double c;
            double d;
            
            foreach (DataRowView r in dv)
            {
                EventOld = double.Parse(r["EventosOld"].ToString());
                EventNew = double.Parse(r["EventosNew"].ToString());
                PatientOld = double.Parse(r["PacientesOld"].ToString());
                PatientNew = double.Parse(r["PacientesNew"].ToString());
                PerdOld = double.Parse(r["PerdidosOld"].ToString());
                PerdNew = double.Parse(r["PerdidosNew"].ToString());

                // c and d are the non-lost patients without an event in the old and new arms,
                // completing the 2x2 table with the event counts.
                c = PatientOld - EventOld - PerdOld;
                d = PatientNew - EventNew - PerdNew;
                
                double dbRR = (EventNew / (PatientNew - PerdNew)) / (EventOld / (PatientOld - PerdOld));
                // The chi-square path is taken only when all three hold: the smaller event count
                // is under 5% of the table total, the RR is below 0.15 or above 6, and the larger
                // event count exceeds 300. Example: 400 old events out of 1000 and 10 new events
                // out of 1000 give 0.005, RR 0.025 and 400, so chi-square is used.
                if (Math.Min(EventOld, EventNew) / (EventOld + EventNew + c + d) < 0.05 && (dbRR < 0.15 || dbRR > 6) && Math.Max(EventOld, EventNew) > 300)
                {
                    dbPVal = calcularPValueChiCuardado(EventOld, EventNew, c, d);                   
                }
                else
                {
                    // The counts are doubles cast to int, which drops any fractional part before
                    // the native call.
                    dbPVal = Win32.Fisher2((int)(EventOld), (int)(EventNew), (int)(c), (int)(d));
                }

                // Writing through the DataRowView changes the underlying Datos1 row.
                r["PValueFisher"] = dbPVal;

                // The comparison is strict, so a chi-square step of exactly the cutoff, such as
                // 0.05 with porc 0.05, is not counted.
                if (dbPVal < porc)
                    dbPValCount = dbPValCount + 1;

                
            }
            // Example: 37 of 200 rows below the cutoff gives 18.5.
            dbPValCountPerc=Math.Round((dbPValCount/dv.Count * 100),2);
            return dbPValCountPerc;
        }
        /// <summary>
        /// Native entry points loaded from FISHER32.dll on first call. The DLL must be found on the
        /// DLL search path, or the call throws DllNotFoundException. Each function takes the four
        /// table counts and returns a double. The CharSet setting only matters for string
        /// arguments, and there are none here.
        /// </summary>
        private class Win32
        {
            [DllImport("FISHER32.dll", CharSet = CharSet.Auto)]
            public static extern double Fisher1(int a, int b, int c, int d);

            [DllImport("FISHER32.dll", CharSet = CharSet.Auto)]
            public static extern double Fisher2(int a, int b, int c, int d);
        }

    }
}
