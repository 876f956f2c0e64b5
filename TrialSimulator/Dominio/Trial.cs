/*
 * Runs one simulated trial per call, patient by patient, under one of two models, and passes each
 * patient's outcome to an AnalisisTrial that accumulates results per simulation index. The
 * logistic path builds each patient's control-group event probability from a baseline and relative
 * risks, then uses Paciente and Randomizador for the group, loss, crossover and event. The Taylor
 * path draws the arm, crossover, non-compliance, loss and event directly from the probabilities of
 * a randomly chosen Taylor group.
 */
using System;
using System.Collections;

namespace TrialSimulator.Dominio
{
    public class Trial
    {
        private Estudio estudio;
        private Modelo modelo;
        private Randomizador rand;
        private ArrayList comp;
        private ColeccionGrupoTratamiento grupos;
        private AnalisisTrial analisis;
        private Paciente paciente;

        public Trial(Estudio est, AnalisisTrial anT)
        {
            estudio = est;
            analisis = anT;
            modelo = estudio.Modelo;
            rand = new Randomizador();

            comp = modelo.Variables;
            grupos = estudio.Grupos;

            // paciente is created only for the "Logistico" model type, so correrTrialLogistico
            // requires that model; the Taylor path never uses it.
            if (estudio.Modelo.TipoModelo == "Logistico")
                paciente = new Paciente(est, rand);
        }

        public void correrTrialLogistico(int sim)
        {
            double s;
            int k;
            int j = estudio.Pacientes;

            for (k = 0; k < j; k++)
            {
                paciente.randomizarPaciente(k);                
                // The probability is built on the log scale: log P0 plus, for each variable, the
                // assigned value times the log of that value's relative risk. Example: P0 0.2 and
                // one variable assigned 1 with relative risk 2 give log 0.4, so the probability is
                // 0.4. An assigned 0 adds nothing.
                s = System.Math.Log(estudio.P0);
              
                foreach (VariableDiscreta c in comp)
                {
                    // The value is read at index k, after randomizarPaciente(k).
                    // obtenerValorDiscreto must find a value with that number, or reading
                    // RiesgoRelativo fails on null.
                    int i = (int)c.ValoresAsignados[k];
                    s += (System.Math.Log(c.obtenerValorDiscreto(i).RiesgoRelativo) * i);
                }
                paciente.LogProbGrupoControl = s;

                // A log at or above zero means a probability of 1 or more; for example, P0 0.5
                // with relative risk 3 gives 1.5. Such a patient is counted as invalidated and the
                // probability is capped at 1.0.
                if (paciente.LogProbGrupoControl >= 0.0)
                {
                
                    analisis.sumoUnoAPacienteInvalidado();
                    paciente.ProbGrupoControl = 1.0;
                }
                else
                    paciente.ProbGrupoControl = System.Math.Exp(paciente.LogProbGrupoControl);
              

                // Per-group events are computed before the group draw. Loss and crossover then use
                // the drawn group, and crossover reads that group's ProbabilidadCruzamiento.
                paciente.calcularEventosPorGrupos();
                paciente.Grupo = rand.randomizarGrupo(grupos);
                paciente.calcularPerdidaFinal(k, paciente.Grupo);
                paciente.calcularCruzamiento(((GrupoTratamiento)estudio.Grupos[paciente.Grupo]).ProbabilidadCruzamiento);
                if (paciente.Cruzado)
                    analisis.sumoUnoAPacientesCruzados(sim, paciente.Grupo);
                // The event recorded is the EventosPorGrupos entry at GrupoFinal, while the result
                // is filed under the randomized Grupo.
                int pos = (int)paciente.EventosPorGrupos[paciente.GrupoFinal];

                analisis.sumoUnoAResultadoTrial(sim, k, paciente.SePerdioFinalmente, paciente.Grupo, pos,
                    paciente.VariablesYaAsignadas);
            }
            // Per-trial values are computed once, after every one of estudio.Pacientes patients
            // has been recorded for this sim.
            analisis.calcularValoresPorTrial(sim);
        }

        public void correrTrialTaylor(int sim)
        {
            int i, x, y, k, j, z, u;
            int valorEv = 0, valorSePerdio = 0, valorCru = 0, valorInv = 0;

            for (int pac = 0; pac < estudio.Pacientes; pac++)
            {
                // randomizarGrupoTaylor numbers groups from 1, hence the gr - 1 index.
                // Subgrupos[0] supplies the probabilities used when the arm draw is 0, and
                // Subgrupos[1] those used when it is 1.
                int gr = rand.randomizarGrupoTaylor(estudio.Modelo.Grupos);
                double pPac = ((GrupoTratamientoTaylor)estudio.Modelo.Grupos[gr - 1]).ProbabilidadPacControl;
                double pCazadoControl = ((SubgrupoTratamientoTaylor)((GrupoTratamientoTaylor)estudio.Modelo.Grupos[gr - 1]).Subgrupos[0]).ProbabilidadOutcome;
                double pCazadoTratamiento = ((SubgrupoTratamientoTaylor)((GrupoTratamientoTaylor)estudio.Modelo.Grupos[gr - 1]).Subgrupos[1]).ProbabilidadOutcome;
                double pCruzadoControl = ((SubgrupoTratamientoTaylor)((GrupoTratamientoTaylor)estudio.Modelo.Grupos[gr - 1]).Subgrupos[0]).ProbabilidadCrossover;
                double pCruzadoTratamiento = ((SubgrupoTratamientoTaylor)((GrupoTratamientoTaylor)estudio.Modelo.Grupos[gr - 1]).Subgrupos[1]).ProbabilidadCrossover;
                double pPerdidoControl = ((SubgrupoTratamientoTaylor)((GrupoTratamientoTaylor)estudio.Modelo.Grupos[gr - 1]).Subgrupos[0]).ProbabilidadLostToFollowsUp;
                double pPerdidoTratamiento = ((SubgrupoTratamientoTaylor)((GrupoTratamientoTaylor)estudio.Modelo.Grupos[gr - 1]).Subgrupos[1]).ProbabilidadLostToFollowsUp;
                double pNonCompilanceControl = ((SubgrupoTratamientoTaylor)((GrupoTratamientoTaylor)estudio.Modelo.Grupos[gr - 1]).Subgrupos[0]).ProbabilidadNonCompilance;
                double pNonCompilanceTratamiento = ((SubgrupoTratamientoTaylor)((GrupoTratamientoTaylor)estudio.Modelo.Grupos[gr - 1]).Subgrupos[1]).ProbabilidadNonCompilance;

                // The arm is a 0/1 draw with probability 0.5, separate from the group draw.
                i = rand.randomizarNumeroCeroUno(0.5);

                double p;
                if (i == 0)
                    p = pCazadoControl;
                else
                    p = pCazadoTratamiento;
                // pAux keeps the arm's own outcome probability from before crossover or
                // non-compliance change p.
                double pAux = p;
               

                // Both crossover draws are made for every patient, but only the drawn arm's is
                // used. Crossing over swaps p to the other arm's outcome probability.
                x = rand.randomizarNumeroCeroUno(pCruzadoControl);
                y = rand.randomizarNumeroCeroUno(pCruzadoTratamiento);
                valorCru = 0;

                if (i == 0)
                {
                    if (x == 1)
                    {
                        p = pCazadoTratamiento;
                        valorCru = 1;
                    }
                }

                if (i == 1)
                    if (y == 1)
                    {
                        p = pCazadoControl;
                        valorCru = 1;
                    }

                // Non-compliance is checked after crossover, so when it fires it replaces any
                // crossed-over p with the group's ProbabilidadPacControl. valorCru and valorInv
                // can both be 1.
                k = rand.randomizarNumeroCeroUno(pNonCompilanceControl);
                j = rand.randomizarNumeroCeroUno(pNonCompilanceTratamiento);
                valorInv = 0;
               
                if (i == 0 & k == 1)
                {
                    p = pPac;
                    valorInv = 1;
                }

                if (i == 1 & j == 1)
                {
                    p = pPac;
                    valorInv = 1;
                }

                // As with crossover, both loss draws are made and only the drawn arm's applies.
                z = rand.randomizarNumeroCeroUno(pPerdidoControl);
                u = rand.randomizarNumeroCeroUno(pPerdidoTratamiento);

                // yA is an event drawn with the arm's original probability and valorEv one drawn
                // with the final p; the analysis receives both.
                int yA = rand.randomizarNumeroCeroUno(pAux);
                valorEv = rand.randomizarNumeroCeroUno(p);
                valorSePerdio = 0;

                if (i == 0 && z == 1)
                    valorSePerdio = 1;
                else if (i == 1 && u == 1)
                    valorSePerdio = 1;

                analisis.sumoUnoAResultadoTrialTaylor(sim, pac, i, valorCru, valorSePerdio, valorInv, gr - 1, valorEv, yA, modelo.Grupos);
            }
        analisis.calcularValoresPorTrialTaylor(sim);
        }
    }
}
